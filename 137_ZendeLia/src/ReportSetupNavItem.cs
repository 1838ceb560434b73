/*
 * Builds one square report tile: a centred thumbnail above a one-line caption, sized from the
 * owning nav bar's panel width. The picture and caption pass their mouse events to the tile's own
 * handlers, so a click or hover anywhere on the tile acts as one on the tile. The background has
 * three looks: plain, hovered and selected. SetBackgroundColor restores the plain or selected
 * colour after a hover ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ReportSetupNavItem : Panel
    {
        #region Private Members...

        private ReportSetupNavBar _setupNavBar;
        private Label _label;               // Displays report name.
        private PictureBox _pictureBox;     // Displays report image resource.
        private bool _selected;
        private bool _hasChanges;

        #endregion

        #region Public Properties...

        public int    ReportID     { get; set; }
        /// <summary>
        /// Backed by _facName, which starts empty and is set in the constructor; the nav bar's
        /// duplicate check reads it.
        /// </summary>
        public string FacName
        {
            get
            {
                return _facName;
            }
            set
            {
                _facName = value;
            }
        }

        /// <summary>
        /// The caption label is the only store for the name, so the label must exist before this is
        /// set; the constructor assigns the label text directly.
        /// </summary>
        public string ReportName
        {
            get
            {
                return _label.Text;
            }
            set
            {
                _label.Text = value;
            }
        }

        public string ReportEditor { get; set; }
        public Image  Image => this._pictureBox.Image;

        /// <summary>
        /// Setting this repaints at once: a single border plus the selected colour when true, no
        /// border and faint blue when false. It does not clear other tiles; the nav bar does that.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this._selected;
            }
            set
            {
                this._selected     = value;
                this.BorderStyle   = _selected ? BorderStyle.FixedSingle : BorderStyle.None;
                this.SetBackgroundColor();
                this.Invalidate();
            }
        }

        public bool HasChanges
        {
            get
            {
                return this._hasChanges;
            }
            set
            {
                this._hasChanges = value;
            }
        }
        
        #endregion

        private string _facName = "";

        public ReportSetupNavItem(ReportSetupNavBar SetupNavBar, int ID, string FacName, string ReportName, string Editor, Image ReportImage)
        {
            this._setupNavBar = SetupNavBar;

            this.Margin = new Padding(5);
            this.ReportID = ID;
            this._facName = FacName;
            this.ReportEditor = Editor;

            // The square's side is the panel width less the 5-pixel margin on each side, e.g. a
            // 150-wide panel gives 140 x 140 tiles.
            int size = this._setupNavBar.FlowPanelWidth - (this.Margin.Left + this.Margin.Right);
            this.Size = new Size(size, size);

            TableLayoutPanel parentTable = new TableLayoutPanel();
            parentTable.Dock = DockStyle.Fill;
            parentTable.Margin = new Padding(0);
            parentTable.Padding = new Padding(0);
            parentTable.ColumnStyles.Clear();
            parentTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            parentTable.RowStyles.Clear();
            parentTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100)); // 100% - 20px
            // The caption gets a fixed 20-pixel bottom row and the picture takes the rest.
            parentTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));

            // Create image:
            this._pictureBox = new PictureBox();
            this._pictureBox.Dock = DockStyle.Fill;
            this._pictureBox.Margin = new Padding(3, 3, 3, 0);
            this._pictureBox.Padding = new Padding(0);
            this._pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            // The forwarded event args keep coordinates relative to the child control, not the
            // tile.
            this._pictureBox.MouseDown    += new MouseEventHandler((s, e) => this.OnMouseDown(e));
            this._pictureBox.MouseEnter   += new EventHandler((s, e) => this.OnMouseEnter(e));
            this._pictureBox.MouseLeave   += new EventHandler((s, e) => this.OnMouseLeave(e));
            this._pictureBox.MouseMove    += new MouseEventHandler((s, e) => this.OnMouseMove(e));

            parentTable.Controls.Add(this._pictureBox, 0, 0);

            // Create bottom-center text:
            this._label = new Label();
            this._label.AutoEllipsis = true;
            this._label.Dock = DockStyle.Fill;
            this._label.Margin = new Padding(0);
            this._label.Padding = new Padding(0);
            this._label.Text = ReportName;
            this._label.TextAlign = ContentAlignment.TopCenter;

            this._label.MouseDown         += new MouseEventHandler((s, e) => this.OnMouseDown(e));
            this._label.MouseEnter        += new EventHandler((s, e) => this.OnMouseEnter(e));
            this._label.MouseLeave        += new EventHandler((s, e) => this.OnMouseLeave(e));
            this._label.MouseMove         += new MouseEventHandler((s, e) => this.OnMouseMove(e));

            parentTable.Controls.Add(this._label, 0, 1);

            this.Controls.Add(parentTable);

            int controlSpace = this.Width;

            // Forces the layout now so the picture box has its real size before that size is used
            // to scale the image.
            parentTable.PerformLayout();

            // Calculate size for image to fit into PictureBox control.
            float scalar;
            int width;
            int height;
            // Landscape images keep the box width and scale the height by box width / image
            // width. Portrait images keep the box height and get width = box height * width /
            // height, e.g. a 100 x 200 image in a 120-high box gives 60 x 120.
            if (ReportImage.Width > ReportImage.Height)     // Horizontal orientation/landscape.
            {
                // E.g. a 200 x 100 image in a 120-wide box gives scalar 0.6 and a 120 x 60
                // thumbnail. A square image takes the portrait path.
                scalar = (float)this._pictureBox.Width / (float)ReportImage.Width;
                width  = this._pictureBox.Width;
                height = (int)Math.Round(ReportImage.Height * scalar, 0);
            }
            else                                            // Vertical orientation/portrait.
            {
                scalar = (float)ReportImage.Width / (float)ReportImage.Height;
                width  = (int)Math.Round(this._pictureBox.Height * scalar, 0);
                height = this._pictureBox.Height;
            }

            Size imageSize = new Size(width, height);

            // Resize image to fit into PictureBox control.
            Image img = ZendeLiaImaging.GetThumbnailFromImage(ReportImage, imageSize, false);
            // The thumbnail stored here is disposed with the tile in Dispose; the ReportImage
            // passed in is not.
            this._pictureBox.Image = img;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._pictureBox.Image.Dispose();
                this._pictureBox.Dispose();
                this._label.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Hover uses a lighter shade of the bar's faint blue and overrides the selected colour
            // until the pointer leaves.
            this.BackColor = ColorEx.Lighten(Color.FromArgb(255, 191, 219, 255), 1.5f);  // Faint blue.
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            this.SetBackgroundColor();
            this.Refresh();
        }

        private void SetBackgroundColor()
        {
            // The unselected colour matches the nav bar's own background.
            this.BackColor = this._selected ? Color.FromArgb(255, 255, 213, 74) : Color.FromArgb(255, 191, 219, 255);    // Faint blue.
        }
    }
}
