/*
 * Shows a vertical, auto-scrolling strip of square report tiles and manages which one is selected.
 * AddReport builds a ReportSetupNavItem for a report editor key, wires its mouse events back here
 * and places it in the top-down flow panel. navItem_MouseDown then lets NavItemMouseDown
 * subscribers take over selection, or falls back to selecting only the clicked tile. The bar grows
 * by one scroll-bar width the first time a tile overflows the panel height and shrinks back once
 * removals leave nothing overflowing, with _widened shared between those two paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ReportSetupNavBar : UserControl
    {
        #region Private Members...

        private bool _widened;  // We track if we've already widened ourself, so we don't keep getting fatter as ReportSetupNavItems are added.

        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel;

        #endregion

        #region Public Events...

        public event EventHandler<NavItemClickedEventArgs> NavItemMouseDown;

        #endregion

        #region Public Properties...

        /// <summary>
        /// Tiles read this once in their constructor to size themselves, so a tile keeps the width
        /// it was given even if the bar is widened later.
        /// </summary>
        public int FlowPanelWidth => flowLayoutPanel.ClientRectangle.Width;

        public object flowLayoutPanel_ScrollControlIntoView { get; set; }

        #endregion

        #region Constructors...

        public ReportSetupNavBar()
        {
            this.InitializeComponent();

            this.BackColor   = Color.FromArgb(255, 191, 219, 255); // Faint blue.
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Dock        = DockStyle.Left;

            this.flowLayoutPanel.BackColor  = Color.Transparent;

            // Moves over empty panel space go through this control's OnMouseMove too, so the panel
            // regains focus there as well.
            this.flowLayoutPanel.MouseMove        += new MouseEventHandler((s, e) => this.OnMouseMove(e));
            // Any removal, including the Dispose calls in Clear, reruns the overflow check that
            // can undo the widening.
            this.flowLayoutPanel.ControlRemoved   += new ControlEventHandler(this.flowLayoutPanel_ControlRemoved);
        }

        #endregion

        #region Public Methods...

        /// <summary>
        /// A null or empty editor key throws. A tile whose FacName and ReportName already exist
        /// (compared with EqualsNoCase) is skipped. An editor key for which GetReportInstance
        /// returns null adds nothing, without error. The report instance is used only for its
        /// navigation image.
        /// </summary>
        public void AddReport(int ReportID, string FacName, string ReportName, string ReportEditor)
        {
            if (string.IsNullOrEmpty(ReportEditor))
                throw new ArgumentNullException(nameof(ReportEditor), $"Parameter \'{nameof(ReportEditor)}\' cannot be null or empty.");

            // If we already have this report, don't add it again.
            if (this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>().Any(x => x.FacName.EqualsNoCase(FacName) && x.ReportName.EqualsNoCase(ReportName)))
                return;

            baseReport reportInstance = baseReport.GetReportInstance(ReportEditor);
            if (reportInstance != null)
            {
                Image reportImage = reportInstance.NavImageResource;

                int totalSpace = this.FlowPanelWidth;

                ReportSetupNavItem newNavItem = new ReportSetupNavItem(this, ReportID, FacName, ReportName, ReportEditor, reportImage);
                newNavItem.MouseDown += new MouseEventHandler(this.navItem_MouseDown);
                newNavItem.MouseMove += new MouseEventHandler((s, e) => this.OnMouseMove(e));

                this.flowLayoutPanel.Controls.Add(newNavItem);

                // Checked after Add so the tile has its laid-out position; e.g. 140-high tiles
                // with 5-pixel margins end at 145, 295 and 445, so in a 400-high panel the third
                // tile widens the bar, and only once.
                if (!this._widened && newNavItem.Bottom > this.flowLayoutPanel.Height)
                {
                    this.Width += SystemInformation.VerticalScrollBarWidth;
                    this._widened = true;
                }
            }
        }

        public int GetItemCount() => this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>().Count();

        /// <summary>
        /// Position among all panel controls, -1 when nothing is selected; it matches GetItemAt
        /// only while the panel holds nothing but tiles.
        /// </summary>
        public int GetSelectedIndex() => this.flowLayoutPanel.Controls.IndexOf(this.GetSelectedItem());

        /// <summary>
        /// Negative or too-large indexes return null instead of throwing.
        /// </summary>
        public ReportSetupNavItem GetItemAt(int Index)
        {
            if (Index >= 0)
            {
                var fullList = this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>();

                if (fullList.Count() > Index)
                    return fullList.ElementAt(Index);
            }

            return null;
        }

        /// <summary>
        /// Negative IDs return null without searching; otherwise the first tile in display order
        /// with that ID wins.
        /// </summary>
        public ReportSetupNavItem GetItemByReportID(int ReportID)
        {
            if (ReportID >= 0)
            {
                var fullList = this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>();
                foreach (ReportSetupNavItem rsni in fullList)
                {
                    if (rsni.ReportID.Equals(ReportID))
                    {
                        return rsni;
                    }
                }
            }

            return null;
        }

        public ReportSetupNavItem GetSelectedItem()
        {
            var items = this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>();

            for (int i = 0; i < items.Count(); i++)
                if (items.ElementAt(i).Selected)
                    return items.ElementAt(i);

            return null;
        }

        public void Clear()
        {
            // Copied to a list first because disposing a tile removes it from the panel, which
            // would change the live collection during the loop.
            var items = this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>().ToList();

            for (int i = 0; i < items.Count(); i++)
                items.ElementAt(i).Dispose();
        }

        #endregion

        #region DLL Event Handlers...

        /// <summary>
        /// The removed tile no longer counts, so if every remaining tile's bottom fits within the
        /// panel height, the extra scroll-bar width is given back.
        /// </summary>
        private void flowLayoutPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            // If we've been widened to accomodate our childrens, and our children aren't too tall anymore, remove our additional size.
            if (this._widened)
            {
                bool childrenTooTall = false;

                if (this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>().Any(x => x.Bottom > this.flowLayoutPanel.Height))
                    childrenTooTall = true;

                if (!childrenTooTall)
                {
                    this.Width -= SystemInformation.VerticalScrollBarWidth;
                    this._widened = false;
                }
            }
        }

        /// <summary>
        /// Tiles forward mouse-downs from their picture and caption, so this runs for a click
        /// anywhere on a tile. With no subscribers the default selection always applies. A
        /// subscriber that sets Cancel takes over selection entirely.
        /// </summary>
        private void navItem_MouseDown(object sender, MouseEventArgs e)
        {
            bool cancelEventInHandler = false;

            ReportSetupNavItem NavBarItem = (ReportSetupNavItem)sender;

            if (NavItemMouseDown != null)
            {
                // Call event for parent forms.
                // If parent form handles this event, we want it to decide how the UI reacts including unselect/select of Items.
                // If Cancel is true, dont force an unselect/select as parent will handle it.
                NavItemClickedEventArgs args = new NavItemClickedEventArgs(this.flowLayoutPanel.Controls.IndexOf(NavBarItem),
                    NavBarItem.ReportID, NavBarItem.ReportName, NavBarItem.ReportEditor);
                this.NavItemMouseDown(this, args);

                cancelEventInHandler = args.Cancel;
            }

            // Else, perform default UI logic.
            if (!cancelEventInHandler)
            {
                // Forces an unselect of highlighted Item.
                foreach (ReportSetupNavItem rsni in this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>())
                    rsni.Selected = false;

                // Clearing every tile first keeps at most one tile selected.
                NavBarItem.Selected = true;
                this.Refresh();
            }
        }

        // Keep focus on the panel while the mouse moves over it.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!this.flowLayoutPanel.Focused)
                this.flowLayoutPanel.Focus();
        }

        /// <summary>
        /// Selects the tile at Index, clears all others and scrolls it into view; out-of-range
        /// indexes change nothing.
        /// </summary>
        public bool SelectItem(int Index)
        {
            bool result = false;

            if (Index >= 0)
            {
                var fullList = this.flowLayoutPanel.Controls.OfType<ReportSetupNavItem>();

                if (fullList.Count() > Index)
                {
                    foreach (ReportSetupNavItem rsni in fullList)
                        rsni.Selected = false;

                    var selectedItem = GetItemAt(Index);
                    selectedItem.Selected = true;
                    this.Refresh();

                    this.flowLayoutPanel.ScrollControlIntoView(selectedItem);
                }
            }

            return result ;
        }

        #endregion

        #region Designer Functions...

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Dock = DockStyle.Fill;
            this.flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(150, 400);
            this.flowLayoutPanel.TabIndex = 0;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // ReportSetupNavBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "ReportSetupNavBar";
            this.Size = new System.Drawing.Size(150, 400);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
