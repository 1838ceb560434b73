/*
 * A multi-page wizard form: pages sit in a tab control and the user moves through them with
 * Previous and Next buttons, or optionally with the tab headers. A bottom tool strip holds a
 * status label, which shows the current page title, and the Finish, Next and Previous buttons. The
 * navigation handlers keep _currPageIdx, the selected tab and the enabled state of each button in
 * step. When the Finish button is hidden, the Next button is relabelled on the last page and then
 * raises FinishClicked itself. Subclasses add pages to tabControl and set the header text through
 * SetInfoText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
	public class ZendeLiaWizard : ZendeLiaForm
	{
		#region Private Fields
		private ToolStripStatusLabel _lblStatus;
		private ZendeLiaToolStripSquareButton _btnNext;
		private ZendeLiaToolStripSquareButton _btnPrev;
		private ZendeLiaToolStripSquareButton _btnFinish;
		/// <summary>
		/// Index of the page being shown. Only the navigation handlers change it, and they keep it
		/// between 0 and TabPages.Count - 1.
		/// </summary>
		private int _currPageIdx = 0;
		/// <summary>
		/// Read by the FormClosing handler. Until something sets Finished to true, a close attempt
		/// is cancelled.
		/// </summary>
		private bool _finished = false;
		private bool _showTabs = true;
		private IContainer components = null;
		#endregion

		#region Protected Controls
		protected ZendeLiaToolStrip toolStripInfo;
		protected ToolStrip toolStripStatus;
		protected ZendeLiaTabControl tabControl;
		#endregion

		#region Public Properties
		public bool Finished
		{
			get { return this._finished; }
			set { this._finished = value; }
		}

		public bool ShowTabs
		{
			get { return this._showTabs; }
			// Pushes the value to the tab control straight away, so the tabs can be hidden or
			// shown after construction.
			set { this._showTabs = value; this.tabControl.HideTabs = !value; }
		}

		private bool _showStatus = true;
		public bool ShowStatus
		{
			get { return this._showStatus; }
			set { this._showStatus = value; this.toolStripStatus.Visible = value; }
		}

		private bool _showNavButtons = true;
		public bool ShowNavButtons
		{
			get { return this._showNavButtons; }
			set { this._showNavButtons = value; }
		}

		private bool _showFinishButton = true;
		public bool ShowFinishButton
		{
			get { return this._showFinishButton; }
			set { this._showFinishButton = value; }
		}
		#endregion

		#region Public Events
		public event EventHandler<EventArgs> FinishClicked;
		#endregion

		#region Public Constructors
		/// <summary>
		/// Uses the defaults: no owner, text or icon, tabs hidden, and status, navigation and
		/// Finish buttons shown.
		/// </summary>
		public ZendeLiaWizard() : this(null, null, null, false, true, true, true) {}

		public ZendeLiaWizard(Form Owner, string FormText, Icon FormIcon) : this(Owner, FormText, FormIcon, false, true, true, true) { }
		#endregion

		#region Private Fields
		/// <summary>
		/// Field initializers run before the constructor body, so this text is already set when the
		/// buttons are built. nextBtn_Click compares the Next button's text against this string to
		/// tell that it is acting as Finish.
		/// </summary>
		private readonly string _finishText = "Finish";
		#endregion

		public ZendeLiaWizard(Form Owner, string Text, Icon Icon, bool ShowTabs, bool ShowStatus, bool ShowNavButtons, bool ShowFinishButton)
		{
			// Must run first: the steps below use tabControl and toolStripStatus, which are
			// created there.
			InitializeComponent();

			// Set visibility properites
			this._showTabs = ShowTabs;
			this._showStatus = ShowStatus;
			this._showNavButtons = ShowNavButtons;
			this._showFinishButton = ShowFinishButton;

			// Set Window properties
			this.Owner = Owner;
			this.Text = Text;
			this.Icon = Icon;

			// Apply tab visibility to the tab control
			this.tabControl.HideTabs = !this._showTabs;

			// Initialize Status bar
			this._lblStatus = new ToolStripStatusLabel();
			this._lblStatus.Name = "lblStatus";
			this._lblStatus.Alignment = ToolStripItemAlignment.Left;
			this._lblStatus.Text = "Ready";
			this._lblStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this._lblStatus.Margin = new Padding(0, 0, 5, 0);
			this._lblStatus.Visible = this._showStatus;
			this.toolStripStatus.Items.Add(this._lblStatus);

			// Initialize Finish Button
			this._btnFinish = new ZendeLiaToolStripSquareButton();
			this._btnFinish.Name = "btnFinish";
			this._btnFinish.Alignment = ToolStripItemAlignment.Right;
			this._btnFinish.AutoSize = false;
			this._btnFinish.Text = this._finishText;
			this._btnFinish.Image = ZendeLia.SharedResources.Properties.Resources.Next_16x;
			this._btnFinish.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this._btnFinish.TextImageRelation = TextImageRelation.TextBeforeImage;
			this._btnFinish.ToolTipText = "Finish the wizard";
			this._btnFinish.Margin = new Padding(5, 2, 3, 2);
			this._btnFinish.Visible = this._showFinishButton;
			this._btnFinish.Click += _btnFinish_Click;
			// All three buttons are right-aligned, so the tool strip places them from the right
			// edge in the order they are added. Finish ends up rightmost, then Next, then
			// Previous.
			this.toolStripStatus.Items.Add(this._btnFinish);

			// Initialize Navigation Buttons
			this._btnNext = new ZendeLiaToolStripSquareButton();
			this._btnNext.Name = "btnNext";
			this._btnNext.Alignment = ToolStripItemAlignment.Right;
			this._btnNext.AutoSize = false;
			this._btnNext.Text = "Next";
			this._btnNext.Image = ZendeLia.SharedResources.Properties.Resources.Next_16x;
			this._btnNext.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this._btnNext.TextImageRelation = TextImageRelation.TextBeforeImage;
			this._btnNext.ToolTipText = "Move to next page";
			this._btnNext.Margin = new Padding(5, 2, 3, 2);
			this._btnNext.Visible = this._showNavButtons;
			this._btnNext.Click += nextBtn_Click;
			this.toolStripStatus.Items.Add(this._btnNext);

			this._btnPrev = new ZendeLiaToolStripSquareButton();
			this._btnPrev.Name = "btnPrev";
			this._btnPrev.Alignment = ToolStripItemAlignment.Right;
			this._btnPrev.AutoSize = false;
			this._btnPrev.Text = "Previous";
			this._btnPrev.Image = ZendeLia.SharedResources.Properties.Resources.Previous_16x;
			this._btnPrev.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this._btnPrev.TextImageRelation = TextImageRelation.TextBeforeImage;
			this._btnPrev.ToolTipText = "Move to previous page";
			this._btnPrev.Margin = new Padding(5, 2, 0, 2);
			// Starts disabled because the wizard opens on page 0.
			this._btnPrev.Enabled = false;
			this._btnPrev.Visible = this._showNavButtons;
			this._btnPrev.Click += prevBtn_Click;
			this.toolStripStatus.Items.Add(this._btnPrev);

			this.toolStripStatus.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
		}

		/// <summary>
		/// Runs after subclasses have added their pages, so the page count here is the real one.
		/// With a single page, 0 &gt;= 0 holds and Finish is enabled from the start.
		/// </summary>
		void ZendeLiaWizard_Load(object sender, EventArgs e)
		{
			// Resize next and previous buttons
			Size PrevPreferedSize = this._btnPrev.GetPreferredSize(this._btnPrev.Size);
			Size NextPreferedSize = this._btnNext.GetPreferredSize(this._btnNext.Size);

			// Finish is only available once the last page is reached.
			this._btnFinish.Enabled = this._currPageIdx >= this.tabControl.TabPages.Count - 1;

			// Both buttons get the larger preferred width so they match. For example, preferred
			// widths of 70 for Previous and 55 for Next give both a width of 70.
			if (PrevPreferedSize.Width > NextPreferedSize.Width)
				this._btnPrev.Width = this._btnNext.Width = PrevPreferedSize.Width;
			else
				this._btnPrev.Width = this._btnNext.Width = NextPreferedSize.Width;
		}

		private void ZendeLiaWizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancels every close, including from the title bar, until Finished has been set to
			// true.
			e.Cancel = !this._finished;
		}

		private void ZendeLiaWizard_Resize(object sender, EventArgs e)
		{
			// Repaints the square buttons after a resize.
			this._btnPrev.Invalidate();
			this._btnNext.Invalidate();
		}

		#region Event Handlers
		private void prevBtn_Click(object sender, EventArgs e)
		{
			// Does nothing on page 0. Otherwise it steps back, selects that tab and shows its
			// title when the status bar is enabled.
			if (this._currPageIdx - 1 >= 0)
			{
				this._currPageIdx--;
				this.tabControl.SelectTab(this._currPageIdx);
				if (this._showStatus)
					this._lblStatus.Text = this.tabControl.SelectedTab.Text;

				this._btnPrev.Enabled = this._currPageIdx > 0;

				// Leaving the last page undoes what nextBtn_Click did there. With 3 pages, going
				// from index 2 to 1 re-enables Next and disables Finish, or restores the "Next"
				// label when Finish is hidden.
				if (this._currPageIdx < this.tabControl.TabPages.Count - 1)
				{
					if (this._showFinishButton)
					{
						this._btnNext.Enabled = true;
						this._btnFinish.Enabled = false;
					}
					else
					{
						this._btnNext.Text = "Next";
					}
				}
			}
		}

		private void nextBtn_Click(object sender, EventArgs e)
		{
			// With Finish hidden, the relabelled Next button on the last page acts as Finish.
			if (!this._showFinishButton && this._btnNext.Text.Equals(this._finishText))
			{
				this._btnFinish_Click(this._btnNext, new EventArgs());
			}
			else
			{
				if (this._currPageIdx + 1 < this.tabControl.TabPages.Count)
				{
					this._currPageIdx++;
					this.tabControl.SelectTab(this._currPageIdx);
					if (this._showStatus)
						this._lblStatus.Text = this.tabControl.SelectedTab.Text;

					this._btnPrev.Enabled = this._currPageIdx > 0;

					// On reaching the last page, for example index 2 of 3, Next is disabled and
					// Finish enabled. If Finish is hidden, Next is relabelled with _finishText
					// instead.
					if (this._currPageIdx == this.tabControl.TabPages.Count - 1)
					{
						if (this._showFinishButton)
						{
							this._btnNext.Enabled = false;
							this._btnFinish.Enabled = true;
						}
						else
						{
							this._btnNext.Text = this._finishText;
						}
					}
				}
			}
		}

		private void _btnFinish_Click(object sender, EventArgs e)
		{
			if (this.FinishClicked != null)
			{
				// Always passes _btnFinish as the sender, even when the click came from the
				// relabelled Next button. Nothing happens if no handler is attached.
				this.FinishClicked(this._btnFinish, new EventArgs());
			}
		}
		#endregion

		protected void SetInfoText(string InfoText)
		{
			// Sets the text of the info strip docked at the top of the form.
			this.toolStripInfo.ZendeLia_StatusText = InfoText;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.toolStripInfo = new ZendeLiaToolStrip();
			this.toolStripStatus = new ToolStrip();
			this.tabControl = new ZendeLiaTabControl();
			this.SuspendLayout();
			// 
			// toolStripInfo
			// 
			this.toolStripInfo.ZendeLia_IsStatus = true;
			this.toolStripInfo.ZendeLia_StatusText = "ZendeLia Wizard";
			this.toolStripInfo.BackColor = SystemColors.Info;
			this.toolStripInfo.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripInfo.LayoutStyle = ToolStripLayoutStyle.Table;
			this.toolStripInfo.Location = new Point(0, 0);
			this.toolStripInfo.Name = "toolStripInfo";
			this.toolStripInfo.Padding = new Padding(7);
			this.toolStripInfo.Size = new Size(784, 49);
			this.toolStripInfo.Stretch = true;
			this.toolStripInfo.TabIndex = 0;
			this.toolStripInfo.Text = "zendeLiaToolStrip1";
			// 
			// toolStripStatus
			// 
			this.toolStripStatus.Dock = DockStyle.Bottom;
			this.toolStripStatus.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripStatus.Location = new Point(0, 537);
			this.toolStripStatus.Name = "toolStripStatus";
			this.toolStripStatus.Size = new Size(784, 25);
			this.toolStripStatus.TabIndex = 1;
			this.toolStripStatus.Text = "toolStrip1";
			// 
			// tabControl
			// 
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.HideTabs = true;
			this.tabControl.Location = new Point(0, 49);
			this.tabControl.Multiline = true;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new Size(784, 488);
			this.tabControl.TabIndex = 3;
			// 
			// ZendeLiaWizard
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.toolStripStatus);
			this.Controls.Add(this.toolStripInfo);
			this.DoubleBuffered = true;
			this.Name = "ZendeLiaWizard";
			this.Size = new Size(784, 562);
			this.Load += new EventHandler(this.ZendeLiaWizard_Load);
			this.Resize += new EventHandler(this.ZendeLiaWizard_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
