/*
 * Hosts one dashboard container as a child form inside a view page panel and draws its own chrome
 * in stacked bands. The top band is a title bar with tool and close buttons; below it are an
 * optional info bar, an optional control bar and an optional gauge header, with a client panel
 * taking the rest. CalculateSizes turns WindowSize into band rectangles and places the four child
 * panels over them, and AdjustClientRect fits the client panel below the enabled bands. OnPaint
 * draws from those same rectangles, so layout must run (Load does it) before the first paint.
 * Mouse handlers track button hover, drag the container by its title bar and route clicks to Close
 * or to a tool menu. Save writes the container's title, order, position and size to the Containers
 * table, and Index keeps the containers on a page in order and is renumbered when one closes.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Linq;
using System.Text;
using C1.Win.C1Chart;
using C1.Win.C1Chart.Extended;
using System.Diagnostics;

namespace ZendeLia
{
	/// <summary>
	/// Derived containers put their content in the public panels and can override the virtual load,
	/// close and menu handlers.
	/// </summary>
	public class frmBaseContainer : System.Windows.Forms.Form
	{
		/*********************************************************************************
		 * Overridden:	OnPaint, OnPaintBackground, OnMouseDown, OnMouseUp, OnMouseMove, 
		 *				OnMouseClick.
		 ********************************************************************************/
		#region Constructor / Destructor
		public frmBaseContainer()
		{

		}

		/// <summary>
		/// Only this constructor creates the panels, tooltip, help object and colors that layout,
		/// painting and the mouse handlers read; the parameterless constructor above leaves them
		/// all unset.
		/// </summary>
		public frmBaseContainer(Size ContainerSize)
		{
			// Runs first so that the designer settings (tool-window border, 294x276 client size,
			// Load and FormClosing hooks) are in place before the lines below override ControlBox
			// and TopLevel.
			InitializeComponent();

			// The help object is created only at run time, so in the designer help stays null and
			// RequestHelp cannot be used there.
			if (!(System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime))
			{
				help = new ZendeLiaHelp();
				help.HelpNamespace = "Operator10.chm";
			}

			// The color fields must be filled before the first paint, because OnPaint and
			// OnPaintBackground read them directly.
			SetColorScheme();

			// Double buffering, together with the composited style from CreateParams, keeps the
			// hand-drawn chrome from flickering as it is repainted on every mouse move.
			DoubleBuffered = true;
			this.Dock = DockStyle.None;
			// With TopLevel off the form can be added as a child control of a panel; FormClosing,
			// Save and the drag code all rely on that Parent.
			TopLevel = false;

			ControlBox = false;
			// WindowSize is only stored here; it is copied to Size in Load and again when a size
			// menu item changes it.
			WindowSize = ContainerSize;

			this.ContextMenu = new ContextMenu();

			// The panels are transparent so the gradients painted by OnPaint show through;
			// CalculateSizes sets their bounds to match the band rectangles.
			panelInfoBar = new Panel();
			panelInfoBar.BackColor = System.Drawing.Color.Transparent;
			panelInfoBar.Name = "panelInfoBar";
			// Hovering over the info bar panel shows the full info text when OnPaint had to cut it
			// short.
			panelInfoBar.MouseHover += new EventHandler(panelInfoBar_MouseHover);
			this.Controls.Add(panelInfoBar);

			panelControlBar = new Panel();
			panelControlBar.BackColor = System.Drawing.Color.Transparent;
			panelControlBar.Name = "panelControlBar";
			// When a control is added to the control bar or the client header, layout is
			// recalculated, so the bar grows to fit its tallest child.
			panelControlBar.ControlAdded += new ControlEventHandler(panelControlBar_ControlAdded);
			this.Controls.Add(panelControlBar);

			panelClientHeader = new Panel();
			panelClientHeader.BackColor = System.Drawing.Color.Transparent;
			panelClientHeader.Name = "panelClientHeader";
			panelClientHeader.ControlAdded += new ControlEventHandler(panelClientHeader_ControlAdded);
			this.Controls.Add(panelClientHeader);

			panelClient = new Panel();
			panelClient.BackColor = System.Drawing.Color.Transparent;
			panelClient.Name = "panelClient";
			// Forwarding the client panel's mouse-down to OnMouseDown means a click inside the
			// content also focuses this container.
			panelClient.MouseDown += new MouseEventHandler(panelClient_MouseDown);
			this.Controls.Add(panelClient);

			_toolTip = new ToolTip();
			// The tooltip appears after one second of hovering; the reshow delay governs how
			// quickly it appears again after moving away.
			_toolTip.InitialDelay = 1000;
			_toolTip.IsBalloon = false;
			_toolTip.ReshowDelay = 3000;
			_toolTip.ToolTipIcon = ToolTipIcon.None;
			_toolTip.UseAnimation = true;
			_toolTip.UseFading = true;
		}
		#endregion
		#region Public Members
		/// <summary>
		/// Sizes are in pixels and are used by CalculateSizes to centre the buttons vertically in
		/// the 25-pixel title bar.
		/// </summary>
		public int CloseButtonSize = 16;
		public int ToolButtonSize = 16;
		/// <summary>
		/// ContainerID -1 marks a container with no database row yet, so Save inserts one. Index is
		/// this container's position among the page's containers; it is saved as ZOrder and shifted
		/// down when an earlier container closes.
		/// </summary>
		public int ContainerID = -1;
		public int Index = -1;
		#endregion
		#region Private Members
		private ZendeLiaHelp help;

		public Panel panelInfoBar;
		public Panel panelControlBar;
		public Panel panelClientHeader;
		public Panel panelClient;

		/// <summary>
		/// All band widths and the client size are derived from WindowSize, not from the form's
		/// current Size.
		/// </summary>
		public Size WindowSize;

		Font _baseFont;

		public Font TitleBarFont;
		public Font InfoBarFont;
		/// <summary>
		/// These rectangles are in form client coordinates. CalculateSizes fills them, and OnPaint
		/// and the mouse handlers use them for drawing and hit testing.
		/// </summary>
		public Rectangle TitleBarRect, CloseButtonRect, ToolButtonRect;
		public Rectangle InfoBarRect, ControlBarRect, GaugeHeaderRect, ClientRect;

		/// <summary>
		/// Parent view page
		/// </summary>
		public ZendeLiaViewPage OwnerTab;

		public ContainerType ContainerType;

		private System.Windows.Forms.ToolTip _toolTip;

		private bool _hasInfoBar;
		private string _infoText;
		private bool _displayLPInInfoBar;
		private string _infoBarTooltip;
		private bool _hasControlBar;
		private bool _hasGaugeHeader;
		/// <summary>
		/// Zero means the gauge header height is not yet known. CalculateSizes seeds it at 22
		/// pixels per line, and painting later replaces it with measured text heights.
		/// </summary>
		private int _gaugeHeaderTotalHeight = 0;
		private Color _gaugeMinColor = Color.Yellow;
		private Color _gaugeMaxColor = Color.Red;
		private Color _gaugeAvgColor = Color.Green;
		private string _gaugeHeader1;
		private string _gaugeHeader2;
		private string _gaugeHeaderMin;
		private string _gaugeHeaderMax;
		private string _gaugeHeaderAvg;
		private bool _allowDataSelect;
		public string SelectedLPFacility;
		public string SelectedLPLocation;
		public string SelectedLPParameter;
		public int SelectedLPDecimal;
		private bool _hasChartSelect;
		/// <summary>
		/// int.MinValue means no chart has been chosen.
		/// </summary>
		public int SelectedChartID = int.MinValue;
		#endregion
		#region Properties
		/// <summary>
		/// Angular gradient background color
		/// </summary>
		public Color BackgroundColor;

		/// <summary>
		/// Title bar begin gradient background top color
		/// </summary>
		public Color TitleGradient1;

		/// <summary>
		/// Title bar end gradient background top color
		/// </summary>
		public Color TitleGradient2;

		/// <summary>
		/// Title bar begin gradient background bottom color
		/// </summary>
		public Color TitleGradient3;

		/// <summary>
		/// Title bar end gradient background bottom color
		/// </summary>
		public Color TitleGradient4;

		/// <summary>
		/// Title bar text color
		/// </summary>
		public Color TitleTextColor;

		/// <summary>
		/// Close / tool button light hover color
		/// </summary>
		public Color CloseGradient1;

		/// <summary>
		/// Close / tool button dark hover color
		/// </summary>
		public Color CloseGradient2;

		/// <summary>
		/// Close button light non-hover color
		/// </summary>
		public Color CloseGradient3;

		/// <summary>
		/// Close button dark non-hover color
		/// </summary>
		public Color CloseGradient4;

		/// <summary>
		/// Information bar light background color
		/// </summary>
		public Color InfoGradient1;

		/// <summary>
		/// Information bar dark background color
		/// </summary>
		public Color InfoGradient2;

		/// <summary>
		/// Information bar text color
		/// </summary>
		public Color InfoTextColor;

		/// <summary>
		/// Control bar light background color
		/// </summary>
		public Color ControlGradient1;

		/// <summary>
		/// Control bar dark background color
		/// </summary>
		public Color ControlGradient2;

		/// <summary>
		/// Gauge header bar begin background color
		/// </summary>
		public Color GaugeHeaderGradient1;

		/// <summary>
		/// Gauge header bar end background color
		/// </summary>
		public Color GaugeHeaderGradient2;

		/// <summary>
		/// Facility name of the owning main form
		/// </summary>
		public string FacName
		{
			get
			{
				try
				{
					// Walks five parents up to the dashboard and then to its parent form. If any
					// link is null or of another type, the exception is caught and null is
					// returned.
					return ((frmOperator10)((frmDashboard)this.Parent.Parent.Parent.Parent.Parent).ParentForm).FacName;
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Show information bar under title bar
		/// </summary>
		public bool HasInfoBar
		{
			get { return _hasInfoBar; }
			// Recomputes the client rectangle straight away from the last computed band
			// rectangles, so panelClient moves as soon as the bar is switched.
			set { _hasInfoBar = value; AdjustClientRect(); }
		}

		/// <summary>
		/// Text to display in information bar
		/// </summary>
		public string InfoText
		{
			get { return _infoText; }
			// Only the info bar area is repainted, and the repaint truncates the new text to fit
			// again.
			set { _infoText = value; this.Invalidate(InfoBarRect); }
		}

		/// <summary>
		/// Should LPs selected on the data tree control be written to the info bar?
		/// </summary>
		public bool DisplayLPInInfoBar
		{
			get { return _displayLPInInfoBar; }
			set { _displayLPInInfoBar = value; }
		}

		/// <summary>
		/// OnPaint overwrites this value each time it draws info text: the full text if it was
		/// truncated, otherwise null.
		/// </summary>
		public string InfoBarTooltip
		{
			get { return _infoBarTooltip; }
			set { _infoBarTooltip = value; }
		}

		/// <summary>
		/// Show control bar below information bar
		/// </summary>
		public bool HasControlBar
		{
			get { return _hasControlBar; }
			set { _hasControlBar = value; AdjustClientRect(); }
		}

		/// <summary>
		/// Show floating gauge header
		/// </summary>
		public bool HasGaugeHeader
		{
			get { return _hasGaugeHeader; }
			// Unlike HasInfoBar, this setter does not relayout. The change shows once
			// CalculateSizes next runs.
			set { _hasGaugeHeader = value; }
		}

		/// <summary>
		/// Gauge minimum text color
		/// </summary>
		public Color GaugeMinColor
		{
			get { return _gaugeMinColor; }
			set { _gaugeMinColor = value; }
		}

		/// <summary>
		/// Gauge maximum text color
		/// </summary>
		public Color GaugeMaxColor
		{
			get { return _gaugeMaxColor; }
			set { _gaugeMaxColor = value; }
		}

		public Color GaugeAvgColor
		{
			get { return _gaugeAvgColor; }
			set { _gaugeAvgColor = value; }
		}

		/// <summary>
		/// First line of gauge header, centered
		/// </summary>
		public string GaugeHeader1
		{
			// Header text setters do not resize the gauge header; its height is seeded from the
			// line count only while _gaugeHeaderTotalHeight is still zero.
			get { return _gaugeHeader1; }
			set { _gaugeHeader1 = value; }
		}

		/// <summary>
		/// Second line of gauge header, centered
		/// </summary>
		public string GaugeHeader2
		{
			get { return _gaugeHeader2; }
			set { _gaugeHeader2 = value; }
		}

		/// <summary>
		/// Gauge header minimum field, titled "Min:"
		/// </summary>
		public string GaugeHeaderMin
		{
			get { return _gaugeHeaderMin; }
			set { _gaugeHeaderMin = value; }
		}

		/// <summary>
		/// Gauge header maximum field, titled "Max:"
		/// </summary>
		public string GaugeHeaderMax
		{
			get { return _gaugeHeaderMax; }
			set { _gaugeHeaderMax = value; }
		}

		/// <summary>
		/// Gauge header average field, titled "Avg:"
		/// </summary>
		public string GaugeHeaderAvg
		{
			get { return _gaugeHeaderAvg; }
			set { _gaugeHeaderAvg = value; }
		}

		/// <summary>
		/// Allow for L:P selection by user
		/// </summary>
		public bool AllowDataSelect
		{
			get { return _allowDataSelect; }
			set { _allowDataSelect = value; }
		}

		public bool HasChartSelect
		{
			get { return _hasChartSelect; }
			set { _hasChartSelect = value; }
		}

		/// <summary>
		/// Title bar text
		/// </summary>
		public string TitleBarText = "default text";

		/// <summary>
		/// Whether container window can be dragged around
		/// </summary>
		private bool AllowContainerDrag
		{
			get
			{
				// Reads the drag flag from the ancestor three levels up. The direct cast throws if
				// that ancestor is not a ZendeLiaViewManager, so the mouse handlers that read this
				// property need the container to be hosted in that hierarchy.
				return (((ZendeLiaViewManager)this.Parent.Parent.Parent as ZendeLiaViewManager).AllowContainerDrag);
			}
		}

		/// <summary>
		/// Are there any changes made that need to be saved?
		/// </summary>
		public bool IsChanged
		{
			get { return _isChanged; }
		}

		/// <summary>
		/// Is the container collapsed?
		/// </summary>
		public bool IsCollapsed
		{
			get { return _isCollapsed; }
		}

		/// <summary>
		/// Is the container docked?
		/// </summary>
		public bool IsDocked
		{
			get { return _isDocked; }
		}

		/// <summary>
		/// Is this container the currently focused window?
		/// </summary>
		public bool IsFocused
		{
			get { return _isFocused; }
			// Repainting the whole form switches the title bar between the focused colors (1 and
			// 2) and the unfocused colors (3 and 4).
			set { _isFocused = value; this.Invalidate(); }
		}
		#endregion
		#region Extended Styles
		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED makes Windows paint the form and its child controls together in
				// one double-buffered pass.
				cp.ExStyle |= Win32.WS_EX_COMPOSITED;
				return cp;
			}
		}
		#endregion
		#region Events
		public event EventHandler OnRedrawContent;
		public event EventHandler Print;
		public event EventHandler OnSave;
		/// <summary>
		/// Raised at the end of every CalculateSizes, after the bands and panels are placed, so
		/// handlers can lay out their content against final bounds.
		/// </summary>
		public event EventHandler OnCalculateSizes;
		/// <summary>
		/// The handler receives the menu after the select items have been added and before the
		/// Window Size submenu, so its items appear between them.
		/// </summary>
		public event EventHandler<ContainerMenuArgs> OnToolButtonClick;
		#endregion
		#region Form Events
		public virtual void frmBaseContainer_Load(object sender, EventArgs e)
		{
			// The stored size is applied before layout; the band rectangles must exist before the
			// first paint.
			Size = WindowSize;
			CalculateSizes();
		}

		public virtual void frmBaseContainer_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Answering No cancels the close, and indexes, focus and the dirty flag are left
			// unchanged.
			if (ZendeLiaMessageBox.Show(this, string.Format("Are you sure you wish to remove this {0} container?", ContainerType.ToString()), OwnerTab.Text, 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}

			// Keeps indexes contiguous: closing index 1 of containers 0,1,2,3 turns indexes 2 and
			// 3 into 1 and 2.
			foreach (frmBaseContainer item in OwnerTab.Panel.Controls.OfType<frmBaseContainer>().Where(x => x.Index > this.Index))
			{
				item.Index--;
			}

			// The container is removed before counting, so the count below excludes it.
			OwnerTab.Panel.Controls.Remove(this);

			// Focus passes to the container that now holds the closed one's index, or to the last
			// one. Closing index 3 of four leaves three containers, so 3 is clamped to 2. Closing
			// the only container gives -1, and focus is not changed.
			int LastIndex = Index;
			int containerCount = OwnerTab.Panel.Controls.OfType<frmBaseContainer>().Count();

			if (LastIndex >= containerCount)
				LastIndex = containerCount - 1;
			if (LastIndex >= 0)
				OwnerTab.ChangeContainerFocus(LastIndex);
			// Marks the page changed so the removal is included in the next save.
			OwnerTab.SetDirty(true);
		}

		#endregion
		#region Private Methods
		private void SetColorScheme()
		{
			// The hover colors are opaque red, and the non-hover pair is the same red with a lower
			// alpha, so it looks lighter.
			CloseGradient1 = Color.FromArgb(0xff, 0xff, 0x00, 0x00);
			CloseGradient2 = Color.FromArgb(0xff, 0xff, 0x00, 0x00);
			CloseGradient3 = Color.FromArgb(0x64, 0xff, 0x00, 0x00);
			CloseGradient4 = Color.FromArgb(0x64, 0xff, 0x00, 0x00);

			InfoGradient1 = SystemColors.Info;
			InfoGradient2 = SystemColors.Info;
			InfoTextColor = Color.Black;

			ControlGradient1 = SystemColors.Control;
			ControlGradient2 = SystemColors.Control;

			GaugeHeaderGradient1 = Color.FromArgb(0xff, 190, 190, 190);
			GaugeHeaderGradient2 = Color.FromArgb(0xff, 190, 190, 190);

			BackgroundColor = Color.FromArgb(0xff, 0xf8, 0xf8, 0xf8);

			// Each pair has matching start and end colors, so the gradients look flat. Focused
			// painting uses the opaque pair and unfocused painting uses the translucent pair.
			TitleGradient1 = Color.FromArgb(0xff, 0xee, 0xee, 0xee);
			TitleGradient2 = Color.FromArgb(0xff, 0xee, 0xee, 0xee);
			TitleGradient3 = Color.FromArgb(0x64, 0xee, 0xee, 0xee);
			TitleGradient4 = Color.FromArgb(0x64, 0xee, 0xee, 0xee);

			TitleTextColor = Color.FromArgb(0xff, 0x00, 0x00, 0x00);
		}

		/// <summary>
		/// Calculate window sizes based on WindowSize and sizes of sub-children (if used.)
		/// </summary>
		public void CalculateSizes()
		{
			_baseFont = GlobalVars.appFont;
			TitleBarFont = _baseFont;
			// Bands sit at fixed positions whatever the Has flags say: the title bar is 25 high at
			// Y 0, the info bar is 20 high at Y 25, the control bar starts at Y 45 and the gauge
			// header follows it. Each is WindowSize.Width - 1 wide.
			TitleBarRect = new Rectangle(0, 0, WindowSize.Width - 1, 25);
			// The close button is inset from the right by the same margin it has from the top. For
			// a width of 300, the right edge is 299 and the margin is 25/2 - 16/2 = 4, giving X =
			// 299 - 20 = 279 and Y = 4. The tool button sits 21 pixels further left, at X 258.
			CloseButtonRect = new Rectangle(
				TitleBarRect.Right - (((TitleBarRect.Height / 2 - CloseButtonSize / 2) + CloseButtonSize)),
				(TitleBarRect.Height / 2 - CloseButtonSize / 2),
				CloseButtonSize,
				CloseButtonSize);
			ToolButtonRect = new Rectangle(
				TitleBarRect.Right - (((TitleBarRect.Height / 2 - ToolButtonSize / 2) + ToolButtonSize)) - (ToolButtonSize + 5),
				(TitleBarRect.Height / 2 - ToolButtonSize / 2),
				ToolButtonSize,
				ToolButtonSize);

			InfoBarRect = new Rectangle(0, TitleBarRect.Bottom, WindowSize.Width - 1, 20);
			panelInfoBar.Location = new Point(InfoBarRect.Left, InfoBarRect.Top);
			panelInfoBar.Size = new Size(InfoBarRect.Width, InfoBarRect.Height);

			// Each pass keeps the larger height and then adds 1, so the result is not a plain
			// maximum. Children of 20 and then 10 give 21 and then 22, and no children give a
			// height of 0.
			int ControlBarHeight = 0;
			foreach (Control ctrl in panelControlBar.Controls)
			{
				ControlBarHeight = (ctrl.Height > ControlBarHeight ? ctrl.Height : ControlBarHeight) + 1;
			}
			ControlBarRect = new Rectangle(0, InfoBarRect.Bottom, WindowSize.Width - 1, ControlBarHeight);
			panelControlBar.Location = new Point(ControlBarRect.Left, ControlBarRect.Top);
			panelControlBar.Size = new Size(ControlBarRect.Width, ControlBarRect.Height);

			// Counts header lines. Header 1 adds one line, header 2 adds one only when header 1 is
			// also set, and any of Min, Max or Avg adds one. For example, header 1 plus Min gives
			// 2 lines, or 44 pixels.
			int gaugeHeaderBarCount = (String.IsNullOrEmpty(_gaugeHeader1) ? 0 : 1) + (String.IsNullOrEmpty(_gaugeHeader1) || String.IsNullOrEmpty(_gaugeHeader2) ? 0 : 1) + (String.IsNullOrEmpty(_gaugeHeaderMin) && String.IsNullOrEmpty(_gaugeHeaderMax) && String.IsNullOrEmpty(_gaugeHeaderAvg) ? 0 : 1);
			// The height is seeded only while it is zero, so a value measured by OnPaint survives
			// later layouts. With no lines at all, one 22-pixel line is still reserved.
			if (_gaugeHeaderTotalHeight == 0 && gaugeHeaderBarCount > 0)
			{
				_gaugeHeaderTotalHeight = gaugeHeaderBarCount * 22;
			}
			else if ((_gaugeHeaderTotalHeight == 0) && gaugeHeaderBarCount == 0)
			{
				_gaugeHeaderTotalHeight = 22;
			}

			GaugeHeaderRect = new Rectangle(0, ControlBarRect.Bottom, WindowSize.Width - 1, _gaugeHeaderTotalHeight);
			// The client header panel covers the gauge header when that is shown; otherwise it
			// sits over the control bar rectangle.
			panelClientHeader.Location = new Point(_hasGaugeHeader ? GaugeHeaderRect.Left : ControlBarRect.Left, _hasGaugeHeader ? GaugeHeaderRect.Top : ControlBarRect.Top);
			panelClientHeader.Size = new Size(_hasGaugeHeader ? GaugeHeaderRect.Width : ControlBarRect.Width, _hasGaugeHeader ? GaugeHeaderRect.Height : ControlBarRect.Height);
			InfoBarFont = _baseFont;

			// Must follow the band calculations, because it reads the rectangles set above.
			AdjustClientRect();

			if (OnCalculateSizes != null)
				OnCalculateSizes(this, null);

		}

		private void AdjustClientRect()
		{
			// The top is the title height plus the heights of the enabled bands. The height is
			// whatever remains of WindowSize.Height less 2, and the width is WindowSize.Width - 2.
			// For 300x300 with only the info bar, the top is 25 + 20 = 45 and the rectangle is
			// 0,45,298,253.
			ClientRect = new Rectangle(0, TitleBarRect.Height + (HasControlBar ? ControlBarRect.Height : 0) + (HasInfoBar ? InfoBarRect.Height : 0) + (_hasGaugeHeader ? GaugeHeaderRect.Height : 0), WindowSize.Width - 2, WindowSize.Height - (TitleBarRect.Height + (HasControlBar ? ControlBarRect.Height : 0) + (HasInfoBar ? InfoBarRect.Height : 0) + (_hasGaugeHeader ? GaugeHeaderRect.Height : 0)) - 2);
			panelClient.Bounds = ClientRect;
		}
		#endregion
		#region Paint Events
		protected override void OnPaint(PaintEventArgs e)
		{
			Pen MyPen = new Pen(Brushes.Black, 1.0F);

			// Assign settings to graphics
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			// title bar
			using (System.Drawing.Drawing2D.LinearGradientBrush titleBarBrush = new System.Drawing.Drawing2D.LinearGradientBrush(TitleBarRect,
				_isFocused ? TitleGradient1 : TitleGradient3, _isFocused ? TitleGradient2 : TitleGradient4,
				System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
			{
				e.Graphics.FillRectangle(titleBarBrush, TitleBarRect);
			}

			// title bar text
			Size TitleTextSize = TextRenderer.MeasureText(TitleBarText, TitleBarFont);
			// The title text starts 3 pixels in and is centred vertically on its measured height;
			// its width leaves room for the close button only.
			Rectangle TitleBarTextRect = new Rectangle(TitleBarRect.X + 3, TitleBarRect.Y + System.Convert.ToInt32((TitleBarRect.Height / 2) - (TitleTextSize.Height / 2)),
				TitleBarRect.Width - (CloseButtonRect.Width) - 2, TitleBarRect.Height - 4);

			using (System.Drawing.SolidBrush TitleTextBrush = new System.Drawing.SolidBrush(TitleTextColor))
			{
				e.Graphics.DrawString(TitleBarText, TitleBarFont, TitleTextBrush, TitleBarTextRect, StringFormat.GenericDefault);
			}

			// Hover uses the live cursor position, so the highlight is right on any repaint, not
			// only those caused by mouse moves.
			if (ToolButtonRect.Contains(this.PointToClient(Control.MousePosition)))
			{
				using (System.Drawing.SolidBrush ToolButtonBrush = new System.Drawing.SolidBrush(_isFocused ? ColorEx.Lighten(TitleGradient1, 0.9f) : ColorEx.Lighten(TitleGradient3, 0.9f)))
				{
					e.Graphics.FillRectangle(ToolButtonBrush, ToolButtonRect);
				}
			}

			Bitmap ToolButtonImage = ZendeLiaImaging.GetOffice2013Image16("Properties");
			GraphicsUnit ToolUnit = GraphicsUnit.Pixel;
			// The 16-pixel image is drawn from its full bounds into the button rectangle, so a
			// different CloseButtonSize or ToolButtonSize would scale it.
			e.Graphics.DrawImage(ToolButtonImage, ToolButtonRect, ToolButtonImage.GetBounds(ref ToolUnit), GraphicsUnit.Pixel);

			if (CloseButtonRect.Contains(this.PointToClient(Control.MousePosition)))
			{
				using (System.Drawing.SolidBrush CloseButtonBrush = new System.Drawing.SolidBrush(_isFocused ? ColorEx.Lighten(TitleGradient1, 0.9f) : ColorEx.Lighten(TitleGradient3, 0.9f)))
				{
					e.Graphics.FillRectangle(CloseButtonBrush, CloseButtonRect);
				}
			}

			Bitmap CloseButtonImage = ZendeLiaImaging.GetOffice2013Image16("Delete");
			GraphicsUnit Unit = GraphicsUnit.Pixel;
			e.Graphics.DrawImage(CloseButtonImage, CloseButtonRect, CloseButtonImage.GetBounds(ref Unit), GraphicsUnit.Pixel);

			// optional information bar
			if (_hasInfoBar)
			{
				// optional information bar
				using (System.Drawing.Drawing2D.LinearGradientBrush infoBarBrush = new System.Drawing.Drawing2D.LinearGradientBrush(InfoBarRect,
					InfoGradient1, InfoGradient2, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
				{
					e.Graphics.FillRectangle(infoBarBrush, InfoBarRect);
				}

				if (!String.IsNullOrEmpty(_infoText))
				{
					Size InfoTextSize = TextRenderer.MeasureText(_infoText, InfoBarFont);
					Rectangle InfoBarTextRect = new Rectangle(InfoBarRect.X + 3, InfoBarRect.Y + System.Convert.ToInt32((InfoBarRect.Height / 2) - (InfoTextSize.Height / 2)),
						InfoBarRect.Width - 6, InfoBarRect.Height - 4);
					int removeChars = 0;
					StringBuilder infoText = null;
					// Shortens the text one character at a time and adds "..." until it fits
					// inside the bar's width minus its 3-pixel margins. It stops once there are
					// no more characters left to remove.
					while (InfoTextSize.Width.CompareTo(InfoBarRect.Width - 6) > 0 && _infoText.Length - (3 + removeChars) >= 0)
					{
						// Keeps the first length - 3 - removeChars characters and appends "...":
						// too-wide "ABCDEFG" is tried as "ABCD...", then "ABC...", and so on. Text
						// shorter than three characters never enters the loop and is drawn whole.
						infoText = new StringBuilder(_infoText.Substring(0, _infoText.Length - (3 + removeChars)));
						infoText.Append("...");
						removeChars++;
						InfoTextSize = TextRenderer.MeasureText(infoText.ToString(), InfoBarFont);
					}

					if (infoText == null)
						infoText = new StringBuilder(_infoText);

					// The full text goes into the tooltip only when the drawn text ends in "...".
					if (infoText.ToString().EndsWith("..."))
						_infoBarTooltip = _infoText;
					else
						_infoBarTooltip = null;

					using (System.Drawing.SolidBrush InfoBarTextBrush = new System.Drawing.SolidBrush(InfoTextColor))
					{
						// LineLimit stops a partly visible second line from being drawn inside the
						// 16-pixel text height.
						e.Graphics.DrawString(infoText.ToString(), InfoBarFont, InfoBarTextBrush, InfoBarTextRect, new StringFormat(StringFormatFlags.LineLimit));
					}
				}
			}

			// optional control bar
			if (_hasControlBar)
			{
				using (System.Drawing.Drawing2D.LinearGradientBrush controlBarBrush = new System.Drawing.Drawing2D.LinearGradientBrush(ControlBarRect,
					ControlGradient1, ControlGradient2, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
				{
					e.Graphics.FillRectangle(controlBarBrush, ControlBarRect);
				}
			}

			// optional gauge header
			if (_hasGaugeHeader && !String.IsNullOrEmpty(_gaugeHeader1))
			{
				// The whole gauge header, stats row included, is painted only when header 1 has
				// text, even though CalculateSizes may reserve a line for the stats alone.
				using (System.Drawing.Drawing2D.LinearGradientBrush gaugeHeaderBrush = new System.Drawing.Drawing2D.LinearGradientBrush(GaugeHeaderRect,
					GaugeHeaderGradient1, GaugeHeaderGradient2, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
				{
					e.Graphics.FillRectangle(gaugeHeaderBrush, GaugeHeaderRect);
				}
				Size gh1Size = TextRenderer.MeasureText(_gaugeHeader1, InfoBarFont);
				// Centres each line: for a width of 299 and a text width of 100, X = 149 - 50 =
				// 99. The rectangle keeps the full header width.
				Rectangle gh1Rect = new Rectangle(Convert.ToInt32(GaugeHeaderRect.Width / 2 - gh1Size.Width / 2), GaugeHeaderRect.Y, GaugeHeaderRect.Width, Convert.ToInt32(gh1Size.Height));
				_gaugeHeaderTotalHeight = gh1Rect.Height;
				using (System.Drawing.SolidBrush GaugeHeaderTextBrush = new System.Drawing.SolidBrush(InfoTextColor))
				{
					e.Graphics.DrawString(_gaugeHeader1, InfoBarFont, GaugeHeaderTextBrush, gh1Rect, new StringFormat(StringFormatFlags.LineLimit));
				}
				if (!String.IsNullOrEmpty(_gaugeHeader2))
				{
					gh1Size = TextRenderer.MeasureText(_gaugeHeader2, InfoBarFont);
					gh1Rect = new Rectangle(Convert.ToInt32(GaugeHeaderRect.Width / 2 - gh1Size.Width / 2), gh1Rect.Bottom, GaugeHeaderRect.Width, Convert.ToInt32(gh1Size.Height));
					_gaugeHeaderTotalHeight = gh1Rect.Height + _gaugeHeaderTotalHeight;
					using (System.Drawing.SolidBrush GaugeHeaderTextBrush = new System.Drawing.SolidBrush(InfoTextColor))
					{
						e.Graphics.DrawString(_gaugeHeader2, InfoBarFont, GaugeHeaderTextBrush, gh1Rect, new StringFormat(StringFormatFlags.LineLimit));
					}
				}
				if (!String.IsNullOrEmpty(_gaugeHeaderMin) || !String.IsNullOrEmpty(_gaugeHeaderAvg) || !String.IsNullOrEmpty(_gaugeHeaderMax))
				{
					// The stats row goes directly below the last header line drawn.
					int LastY = gh1Rect.Bottom;
					Size spaceSize = TextRenderer.MeasureText("  ", InfoBarFont);
					string gaugeHeaderMin = !String.IsNullOrEmpty(_gaugeHeaderMin) ? String.Format("Min: {0}", _gaugeHeaderMin) : null;
					Size gaugeHeaderMinSize = TextRenderer.MeasureText(gaugeHeaderMin, InfoBarFont);
					string gaugeHeaderAvg = !String.IsNullOrEmpty(_gaugeHeaderAvg) ? String.Format("  Avg: {0}", _gaugeHeaderAvg) : null;
					Size gaugeHeaderAvgSize = TextRenderer.MeasureText(gaugeHeaderAvg, InfoBarFont);
					string gaugeHeaderMax = !String.IsNullOrEmpty(_gaugeHeaderMax) ? String.Format("  Max: {0}", _gaugeHeaderMax) : null;
					Size gaugeHeaderMaxSize = TextRenderer.MeasureText(gaugeHeaderMax, InfoBarFont);

					// calculate center of all total string widths
					int LastX = Convert.ToInt32((GaugeHeaderRect.Width / 2) - ((gaugeHeaderMin == null ? 0 : gaugeHeaderMinSize.Width) +
						(gaugeHeaderAvg == null ? 0 : spaceSize.Width + gaugeHeaderAvgSize.Width) +
						(gaugeHeaderMax == null ? 0 : spaceSize.Width + gaugeHeaderMaxSize.Width)) / 2f);

					if (!String.IsNullOrEmpty(_gaugeHeaderMin))
					{
						gh1Rect = new Rectangle(LastX, LastY, GaugeHeaderRect.Width, Convert.ToInt32(gaugeHeaderMinSize.Height));
						using (System.Drawing.SolidBrush GaugeHeaderTextBrush = new System.Drawing.SolidBrush(_gaugeMinColor))
						{
							e.Graphics.DrawString(gaugeHeaderMin, InfoBarFont, GaugeHeaderTextBrush, gh1Rect, new StringFormat(StringFormatFlags.LineLimit));
						}
					}
					if (!String.IsNullOrEmpty(_gaugeHeaderAvg))
					{
						// Each field starts after the previous printed field plus one space width.
						// Max steps past Min when Avg is absent.
						if (gaugeHeaderMin != null)
							LastX = LastX + Convert.ToInt32(gaugeHeaderMinSize.Width + spaceSize.Width);
						gh1Rect = new Rectangle(LastX, LastY, GaugeHeaderRect.Width, Convert.ToInt32(gaugeHeaderAvgSize.Height));
						using (System.Drawing.SolidBrush GaugeHeaderTextBrush = new System.Drawing.SolidBrush(_gaugeAvgColor))
						{
							e.Graphics.DrawString(gaugeHeaderAvg, InfoBarFont, GaugeHeaderTextBrush, gh1Rect, new StringFormat(StringFormatFlags.LineLimit));
						}
					}
					if (!String.IsNullOrEmpty(_gaugeHeaderMax))
					{
						if (gaugeHeaderAvg != null)
							LastX = LastX + Convert.ToInt32(gaugeHeaderAvgSize.Width + spaceSize.Width);
						else if (gaugeHeaderMin != null)
							LastX = LastX + Convert.ToInt32(gaugeHeaderMinSize.Width + spaceSize.Width);
						
						gh1Rect = new Rectangle(LastX, LastY, GaugeHeaderRect.Width, Convert.ToInt32(gaugeHeaderMaxSize.Height));
						using (System.Drawing.SolidBrush GaugeHeaderTextBrush = new System.Drawing.SolidBrush(_gaugeMaxColor))
						{
							e.Graphics.DrawString(gaugeHeaderMax, InfoBarFont, GaugeHeaderTextBrush, gh1Rect, new StringFormat(StringFormatFlags.LineLimit));
						}
					}
					// Adds the tallest stats field. The painted height is then pushed into
					// GaugeHeaderRect and the client panel, so the first paint can move
					// panelClient. With header lines only, the measured height is not applied
					// until CalculateSizes next reads it.
					_gaugeHeaderTotalHeight += Convert.ToInt32(Math.Max(Math.Max(!String.IsNullOrEmpty(_gaugeHeaderMin) ? gaugeHeaderMinSize.Height : 0, (!String.IsNullOrEmpty(_gaugeHeaderAvg)) ? gaugeHeaderAvgSize.Height : 0), (!String.IsNullOrEmpty(_gaugeHeaderMax)) ? gaugeHeaderMaxSize.Height : 0));
                    GaugeHeaderRect.Height = _gaugeHeaderTotalHeight;
                    AdjustClientRect();
				}
			}
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			using (System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(BackgroundColor))
			{
				// Fills only the invalidated area with BackgroundColor and does not call the base
				// method.
				e.Graphics.FillRectangle(BackBrush, e.ClipRectangle);
			}
		}
		#endregion
		#region Mouse Events
		private bool _isDragging = false;
		private bool _isChanged = false;
		private bool _isCollapsed = false;
		private bool _isDocked = false;
		private bool _isFocused = false;

		/// <summary>
		/// A snapshot of hover state from the last OnMouseMove. The down, up and click handlers use
		/// it rather than the event's own location.
		/// </summary>
		struct MouseVariables
		{
			public bool InTitleRegion;
			public bool InClientRegion;
			public bool OverCloseButton;
			public bool OverToolButton;
		}

		private MouseVariables _mouseVars ;
		/// <summary>
		/// Drag around this window in its parent if it's a viewpage
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// A drag origin is recorded only for presses inside the title bar; (-1,-1) means no
			// drag is in progress. Any press not over a button focuses this container through the
			// owner tab.
			_dragOrigin = TitleBarRect.Contains(this.PointToClient(Control.MousePosition)) ? this.PointToClient(Control.MousePosition) : new Point(-1, -1);
			if(!_mouseVars.OverCloseButton && !_mouseVars.OverToolButton)
			{
				OwnerTab.ChangeContainerFocus(this.Index);
				this.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Releasing after a title-bar press clears the origin. The page scrolls to the
			// container only for a left-button release away from the buttons, when the container's
			// bottom-right corner is outside the parent's display area and dragging is allowed on
			// a view page.
			if (_dragOrigin != new Point(-1, -1) && this.Parent != null)
			{
				_dragOrigin = new Point(-1, -1);
				bool CanOndrag = e.Button == System.Windows.Forms.MouseButtons.Left && !_mouseVars.OverCloseButton && !_mouseVars.OverToolButton && !(this.Parent as Panel).DisplayRectangle.Contains(this.Right, this.Bottom);
				if (AllowContainerDrag && CanOndrag && (this.Parent is Panel) && ((this.Parent as Panel).Parent is ZendeLiaViewPage))
				{
					OwnerTab.EnsureContainerVisible(this.Index);
                }
				_isDragging = false;
			}
			base.OnMouseUp(e);
		}

		Point _dragOrigin = new Point(-1, -1);
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Hover state is refreshed on every move, and both button areas are invalidated so
			// their highlight follows the cursor.
			_mouseVars.InTitleRegion = TitleBarRect.Contains(e.Location);
			_mouseVars.InClientRegion = !TitleBarRect.Contains(e.Location);
			_mouseVars.OverCloseButton = CloseButtonRect.Contains(e.Location);
			_mouseVars.OverToolButton = ToolButtonRect.Contains(e.Location);

			this.Invalidate(CloseButtonRect);
			this.Invalidate(ToolButtonRect);

			// The container moves by the offset of the cursor from the grab point; because the
			// form moves with the cursor, the origin stays valid. For an origin of (50,10) and a
			// cursor at (60,12), Left grows by 10 and Top by 2. Both are clamped at 0, and every
			// step marks the page changed.
			if (AllowContainerDrag && !_dragOrigin.Equals(new Point(-1, -1)))
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Left && !_mouseVars.OverCloseButton && !_mouseVars.OverToolButton && !CloseButtonRect.Contains(_dragOrigin))
				{
					_isDragging = true;
					if ((this.Left + (e.X - _dragOrigin.X)) >= 0)
						this.Left += (e.X - _dragOrigin.X);
					else
						this.Left = 0;

					if ((this.Top + (e.Y - _dragOrigin.Y)) >= 0)
						this.Top += (e.Y - _dragOrigin.Y);
					else
						this.Top = 0;

					OwnerTab.SetDirty(true);
				}
				else
				{
					_isDragging = false;
				}
			}
			base.OnMouseMove(e);
			
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// Uses the hover state from the last move. Close raises FormClosing, which asks for
			// confirmation before removing the container.
			if (_mouseVars.OverCloseButton)
			{
				this.Close();
			}
			else if (_mouseVars.OverToolButton)
			{
				ToolButton_Click(e);
			}
		}
		private void panelInfoBar_MouseHover(object sender, EventArgs e)
		{
			base.OnMouseHover(e);
			Point curLoc = Control.MousePosition;
			// Shows the tooltip for 1.5 seconds at the cursor. Its text is the full info text only
			// when OnPaint truncated it.
			if (InfoBarRect.Contains(this.PointToClient(curLoc)))
				_toolTip.Show(_infoBarTooltip, this, this.PointToClient(curLoc), 1500);
		}
		#endregion
		#region Control Events
		private void panelControlBar_ControlAdded(object sender, EventArgs e)
		{
			CalculateSizes();
		}

		private void panelClientHeader_ControlAdded(object sender, EventArgs e)
		{
			CalculateSizes();
		}

		private void panelClient_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}
		#endregion
		#region Menu Handler
		private void ToolButton_Click(MouseEventArgs e)
		{
			if (userVars.SendDebugOutput)
				Trace.WriteLine("Base Container|Tool button clicked, generating menu");

			ContextMenu toolMenu = new ContextMenu();

			// The menu is built in order: Location:Parameter selection (if allowed), chart
			// selection (if enabled), the handler's items, then the Window Size submenu.
			if (_allowDataSelect)
			{
				MenuItem mnuSelectLP = new MenuItem("Select Location:Parameter...", mnu_SelectLP);
				toolMenu.MenuItems.Add(mnuSelectLP);
			}
			if (_hasChartSelect)
			{
				MenuItem mnuSelectExistingChart = new MenuItem("Select Existing Chart...", mnu_SelectChart);
				toolMenu.MenuItems.Add(mnuSelectExistingChart);
			}

			if (OnToolButtonClick != null)
				OnToolButtonClick(this, new ContainerMenuArgs(toolMenu));

			bool FoundMatchingSize = false;

			MenuItem mnuContainerSize = new MenuItem("Window Size");
			using (Sql mySql = new Sql())
			{
				if (mySql != null && mySql.ConnectionOpen)
				{
					// Adds one item per ContainerSizes row and checks the one whose width and
					// height both equal WindowSize. If no row matches, or the connection is not
					// open, Custom Size is checked instead.
					foreach (System.Data.DataRow dr in mySql.ReadDataTable("SELECT ContSizeName, Width, Height FROM ContainerSizes").Rows)
					{
						MenuItem mnuContSizeItem = new MenuItem(dr["ContSizeName"] as string, mnu_ChangeWindowSize);
						mnuContainerSize.MenuItems.Add(mnuContSizeItem);
						if (((int)dr["Width"]).Equals(this.WindowSize.Width))
							if (((int)dr["Height"]).Equals(this.WindowSize.Height))
							{
								FoundMatchingSize = true;
								mnuContSizeItem.Checked = true;
							}	
					}
				}
			}

			mnuContainerSize.MenuItems.Add("-");
			MenuItem mnuContSizeCustomItem = new MenuItem("Custom Size...", mnu_ChangeWindowSize);
			mnuContainerSize.MenuItems.Add(mnuContSizeCustomItem);
			if (!FoundMatchingSize)
				mnuContSizeCustomItem.Checked = true;
			toolMenu.MenuItems.Add(mnuContainerSize);

			// The menu opens at the click point, in form coordinates.
			toolMenu.Show(this, e.Location);
		}

		public virtual void mnu_SelectLP(object sender, EventArgs e)
		{
			// If nothing is selected, the fields are left unchanged. A DBNull ParDecimal is stored
			// as 0 decimals.
			System.Data.DataRow selectedLP = (new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if (selectedLP != null)
			{
				this.SelectedLPFacility = selectedLP["FacName"] as string;
				this.SelectedLPLocation = selectedLP["LocName"] as string;
				this.SelectedLPParameter = selectedLP["ParName"] as string;
				this.SelectedLPDecimal = (!(selectedLP["ParDecimal"] is DBNull)) ? (int)selectedLP["ParDecimal"] : 0;
				if (_displayLPInInfoBar)
				{
					// Sets the backing field directly and invalidates the info bar itself, then
					// raises OnRedrawContent so derived containers redraw for the new selection.
					_infoText = String.Format("{0}:{1}:{2}", this.SelectedLPFacility, this.SelectedLPLocation, this.SelectedLPParameter);
					Invalidate(InfoBarRect);
				}
				OnRedrawContent?.Invoke(this, null);
			}
		}

		public virtual void mnu_SelectChart(object sender, EventArgs e)
		{
			System.Data.DataRow selectedChart = (new dataCharts()).GetSelectedItem(this);
			if (selectedChart != null)
			{
				// Only the ID is stored here; unlike Location:Parameter selection, no redraw is
				// raised.
				this.SelectedChartID = (int)selectedChart["ChartID"];
			}
		}

		private void mnu_ChangeWindowSize(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				Trace.WriteLine("Base Container|Change window size option clicked, generating menu");

			// The clicked item's text is used both to spot the custom entry and as the
			// ContainerSizes name to look up.
			string imageStatus = (sender as MenuItem).Text;

			if (imageStatus == "Custom Size...")
			{
				using (frmWindowSizeChange winChange = new frmWindowSizeChange())
				{
					winChange.SelectedWidth = WindowSize.Width;
					winChange.SelectedHeight = WindowSize.Height;

					if (winChange.ShowDialog(this, null) == DialogResult.OK)
					{
						this.WindowSize = new Size(winChange.SelectedWidth, winChange.SelectedHeight);
					}
				}
			}
			else
			{
				using (Sql mySql = new Sql())
				{
					if (mySql != null && mySql.ConnectionOpen)
					{
						System.Data.DataTable dt = mySql.ReadDataTable("SELECT Width, Height FROM ContainerSizes WHERE ContSizeName = @sizeName",
							new SqlParams("@sizeName", imageStatus, System.Data.SqlDbType.VarChar));

						// Reads the first matching row; a stored int.MinValue in either column
						// leaves WindowSize unchanged.
						int windowWidth = (int)dt.Rows[0]["Width"];
						int windowHeight = (int)dt.Rows[0]["Height"];

						if (windowWidth != int.MinValue && windowHeight != int.MinValue)
							this.WindowSize = new Size(windowWidth, windowHeight);
					}
				}
			}

			// Work is done only when the chosen size differs from the current Size: the page is
			// marked changed, then the size is applied, laid out and repainted. A cancelled custom
			// dialog leaves WindowSize equal to Size, so nothing happens.
			if (Size != WindowSize)
			{
				OwnerTab.SetDirty(true);
				Size = WindowSize;
				CalculateSizes();
				this.Invalidate();
			}
		}

		private void mnu_Print(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				Trace.WriteLine("Base Container|Print option clicked");

			// Passes the menu's own sender and arguments on to Print handlers.
			if (Print != null)
				Print(sender, e);
		}

		public void CallOnRedrawContent()
		{
			// Lets outside code ask the derived container to redraw its content.
			if (OnRedrawContent != null)
				OnRedrawContent(this, null);
		}
		#endregion
		#region Help
		public void RequestHelp()
		{
			if (userVars.SendDebugOutput)
				Trace.WriteLine("Base Container|Help requested");

			// The help topic name is "Dashboard_" followed by the ContainerType name and ".htm",
			// looked up in the file set as HelpNamespace in the constructor.
			Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, String.Format("Dashboard_{0}.htm", this.ContainerType.ToString()));
		}
		#endregion
		#region Refocus
		public void RefocusMainPanel(object sender, EventArgs e)
		{
			((Panel)this.Parent).Focus();
		}
		#endregion
		#region Save / Cancel
		public bool Save()
		{
			// A plain save updates the existing row when ContainerID is known and inserts one only
			// for a container not yet stored.
			return Save(false);
		}
		public bool Save(bool isSaveAs)
		{
			if (userVars.SendDebugOutput)
				Trace.WriteLine(String.Format("Base Container|Saving container data (Save As = {0})", isSaveAs));

			bool Success = true;
			string strSQL = "";
			using (Sql mySql = new Sql())
			{
				if (mySql != null && mySql.ConnectionOpen)
				{
					// Adds the parent panel's scroll offsets so the stored position is in
					// scrolled-content coordinates. At Bounds.X 20 with the panel scrolled 100 to
					// the right, PosX is saved as 120.
					int tempPosX = this.Bounds.X + (this.Parent as Panel).HorizontalScroll.Value;
					int tempPosY = this.Bounds.Y + (this.Parent as Panel).VerticalScroll.Value;

					// Save As always inserts, even when a row exists, and then takes the new
					// identity, so later plain saves update the copy.
					if (isSaveAs || this.ContainerID == -1)	// insert
					{
						strSQL = "INSERT INTO Containers (ViewPageID, ContName, ContType, ZOrder, PosX, PosY, Width, Height) VALUES " +
							"(@pageID, @contName, @contType, @ZOrder, @posX, @posY, @width, @height)";
						SqlParams sqlP = new SqlParams(
							new ZendeLiaSqlParam("@pageID", ((ZendeLiaViewPage)this.Parent.Parent).PageID, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@contName", TitleBarText, System.Data.SqlDbType.VarChar),
							new ZendeLiaSqlParam("@contType", (int)this.ContainerType, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@ZOrder", this.Index, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@posX", tempPosX, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@posY", tempPosY, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@width", this.Bounds.Width, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@height", this.Bounds.Height, System.Data.SqlDbType.Int)
							);
						// The new ID is read on the same connection, and only after the insert
						// succeeds.
						Success = Success && mySql.Execute(strSQL, sqlP);	// insert the new container
						if (Success)
							this.ContainerID = mySql.ReadInt(GlobalVars.IdentitySQL);	// get the new container id
					}
					else // update
					{
						strSQL = "UPDATE Containers SET ContName = @titleText, ZOrder = @index, PosX = @posX, PosY = @posY, Width = @width, Height = @height WHERE ContID = @contID";
						SqlParams sqlP = new SqlParams(
							new ZendeLiaSqlParam("@titleText", this.TitleBarText, System.Data.SqlDbType.VarChar),
							new ZendeLiaSqlParam("@index", this.Index, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@posX", tempPosX, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@posY", tempPosY, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@width", this.Bounds.Width, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@height", this.Bounds.Height, System.Data.SqlDbType.Int),
							new ZendeLiaSqlParam("@contID", this.ContainerID, System.Data.SqlDbType.Int)
						);
						Success = Success && mySql.Execute(strSQL, sqlP);
					}
				}
			}
			// OnSave is raised after the attempt whatever its outcome, so handlers can save their
			// own data alongside.
			if (OnSave != null)
				OnSave(this, null);

			return Success;
		}
		#endregion
		#region Auto_generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.IContainer components;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseContainer));
			this.SuspendLayout();
			// 
			// frmBaseContainer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(294, 276);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBaseContainer";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseContainer_FormClosing);
			this.Load += new System.EventHandler(this.frmBaseContainer_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
