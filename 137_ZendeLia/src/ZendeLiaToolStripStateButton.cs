/*
 * Provides a tool strip button that toggles on each click and swaps its text, image, text colour
 * and tooltip between a checked set and an unchecked set. The check-change overrides and OnPaint
 * all lead into ChangeTextAndColor, so the displayed values follow Checked or CheckState however
 * the state changed. Whenever a text, an image or the display style changes, RecalculateSize fits
 * the item to the larger of the two sets, so toggling does not make the item jump in size. The
 * constructor turns AutoSize off so that these sizes are kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class ZendeLiaToolStripStateButton : ToolStripButton
    {
        private IContainer components;

        private bool _UseGradientBackground = false;

        [System.ComponentModel.DefaultValue(false)]
        public bool ZendeLia_UseGradientBackground { get { return _UseGradientBackground; } set { _UseGradientBackground = value; } }

        /// <summary>
        /// Converts the cursor's screen position into the parent strip's client coordinates and
        /// tests a 1x1 rectangle there against Bounds. It reads Parent, so it is only meaningful
        /// while the item sits on a strip.
        /// </summary>
        public bool ZendeLia_IsMouseHover => Bounds.Contains(new Rectangle(Parent.PointToClient(Cursor.Position), new Size(1, 1)));

        /// <summary>
        /// The image setters accept null; RecalculateSize then counts a missing image as 25 px
        /// square.
        /// </summary>
        private Image _UncheckedImage = Resources.ViewUnchecked_16x;
        [System.ComponentModel.DefaultValue(null)]
        public Image ZendeLia_UncheckedImage { get { return _UncheckedImage; } set { _UncheckedImage = value; RecalculateSize(); } }

        private Image _CheckedImage = Resources.ViewChecked_16x;
        [System.ComponentModel.DefaultValue(null)]
        public Image ZendeLia_CheckedImage { get { return _CheckedImage; } set { _CheckedImage = value; RecalculateSize(); } }

        /// <summary>
        /// The text and tooltip setters replace null or empty input with the matching default
        /// string, so none of these four fields is ever empty.
        /// </summary>
        private string _UncheckedText = "Unchecked";
        [System.ComponentModel.DefaultValue("")]
        public string ZendeLia_UncheckedText { get { return _UncheckedText; } set { _UncheckedText = !string.IsNullOrEmpty(value) ? value : "Unchecked"; RecalculateSize(); } }

        private string _CheckedText = "Checked";
        [System.ComponentModel.DefaultValue("")]
        public string ZendeLia_CheckedText { get { return _CheckedText; } set { _CheckedText = !string.IsNullOrEmpty(value) ? value : "Checked"; RecalculateSize(); } }

        private string _UncheckedTooltip = "Unchecked tooltip";
        [System.ComponentModel.DefaultValue("")]
        public string ZendeLia_UncheckedToolTip { get { return _UncheckedTooltip; } set { _UncheckedTooltip = !string.IsNullOrEmpty(value) ? value : "Unchecked tooltip"; } }

        private string _CheckedTooltip = "Checked tooltip";
        [System.ComponentModel.DefaultValue("")]
        public string ZendeLia_CheckedToolTip { get { return _CheckedTooltip; } set { _CheckedTooltip = !string.IsNullOrEmpty(value) ? value : "Checked tooltip"; } }

        private Color _UncheckedTextColor = SystemColors.ControlText;
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_UncheckedTextColor { get { return _UncheckedTextColor; } set { _UncheckedTextColor = value; } }

        private Color _CheckedTextColor = SystemColors.ControlText;
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_CheckedTextColor { get { return _CheckedTextColor; } set { _CheckedTextColor = value; } }

        private Color _UncheckedBackColor1 = Color.Transparent;
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_UncheckedBackColor1 { get { return _UncheckedBackColor1; } set { _UncheckedBackColor1 = value; } }

        private Color _UncheckedBackColor2 = Color.Transparent;
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_UncheckedBackColor2 { get { return _UncheckedBackColor2; } set { _UncheckedBackColor2 = value; } }

        private Color _CheckedBackColor1 = Color.FromArgb(255, 153, 204, 255);
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_CheckedBackColor1 { get { return _CheckedBackColor1; } set { _CheckedBackColor1 = value; } }

        private Color _CheckedBackColor2 = Color.FromArgb(255, 153, 204, 255);
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_CheckedBackColor2 { get { return _CheckedBackColor2; } set { _CheckedBackColor2 = value; } }

        private Color _HoverColor1 = Color.FromArgb(255, 194, 224, 255);
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_HoverColor1 { get { return _HoverColor1; } set { _HoverColor1 = value; } }

        private Color _HoverColor2 = Color.FromArgb(255, 194, 224, 255);
        [System.ComponentModel.DefaultValue(null)]
        public Color ZendeLia_HoverColor2 { get { return _HoverColor2; } set { _HoverColor2 = value; } }

        public ZendeLiaToolStripStateButton()
            : base()
        {
            InitializeComponent();
            // With AutoSize on, the strip's layout would compute the item size itself and replace
            // what RecalculateSize sets.
            this.AutoSize = false;
            // Each click then flips Checked, which raises the check-change overrides below.
            CheckOnClick = true;

            // Only the text and colour are set here; the image is first assigned by
            // ChangeTextAndColor on the first paint or check change.
            this.Text = Checked ? _CheckedText : _UncheckedText;
            this.ForeColor = Checked ? _CheckedTextColor : _UncheckedTextColor;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ChangeTextAndColor(this.Checked);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ChangeTextAndColor(this.CheckState == CheckState.Checked);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base draws with the current properties first, and the sync afterward keeps them
            // matched to the check state for later paints. When CheckState is Indeterminate,
            // Checked is true, so the checked set applies.
            base.OnPaint(e);
            ChangeTextAndColor(this.Checked || this.CheckState == CheckState.Checked);
        }

        protected override void OnDisplayStyleChanged(EventArgs e)
        {
            base.OnDisplayStyleChanged(e);
            RecalculateSize();
        }

        private void ChangeTextAndColor(bool IsChecked)
        {
            this.Text = IsChecked ? _CheckedText : _UncheckedText;
            this.Image = IsChecked ? _CheckedImage : _UncheckedImage;
            this.ForeColor = IsChecked ? _CheckedTextColor : _UncheckedTextColor;
            // The tooltip reads the item's own state, not IsChecked. With an Indeterminate
            // CheckState, OnCheckStateChanged passes false for IsChecked, yet the checked tooltip
            // is shown.
            this.ToolTipText = (this.Checked || this.CheckState == CheckState.Checked) ? _CheckedTooltip : _UncheckedTooltip;
        }

        /// <summary>
        /// The size depends on DisplayStyle; when the style is None, nothing changes.
        /// </summary>
        private void RecalculateSize()
        {
            if (this.DisplayStyle == ToolStripItemDisplayStyle.Text)
            {
                // Text only: the width becomes the wider of the two measured strings and the
                // height is kept. For example, 50 px for the checked text and 64 px for the
                // unchecked text gives 64.
                int checkedWidth = TextRenderer.MeasureText(_CheckedText, this.Font).Width;
                int uncheckedWidth = TextRenderer.MeasureText(_UncheckedText, this.Font).Width;
                this.Size = new Size(Math.Max(checkedWidth, uncheckedWidth), this.Height);
                this.Width = this.Size.Width;
            }
            else if (this.DisplayStyle == ToolStripItemDisplayStyle.Image)
            {
                // Image only: each side takes the larger value of the two images, using 25 when an
                // image is null, and is then raised to at least 25. Two 16x16 images give 25x25.
                int checkedWidth = _CheckedImage == null ? 25 : _CheckedImage.Width;
                int checkedHeight = _CheckedImage == null ? 25 : _CheckedImage.Height;
                int uncheckedWidth = _UncheckedImage == null ? 25 : _UncheckedImage.Width;
                int uncheckedHeight = _UncheckedImage == null ? 25 : _UncheckedImage.Height;
                this.Size = new Size(Math.Max(checkedWidth, uncheckedWidth), Math.Max(checkedHeight, uncheckedHeight));
                this.Width = Math.Max(25, this.Size.Width);
                this.Height = Math.Max(25, this.Size.Height);
            }
            else if (this.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                int checkedTextWidth = TextRenderer.MeasureText(_CheckedText, this.Font).Width;
                int uncheckedTextWidth = TextRenderer.MeasureText(_UncheckedText, this.Font).Width;
                int checkedWidth = _CheckedImage == null ? 25 : _CheckedImage.Width;
                int checkedHeight = _CheckedImage == null ? 25 : _CheckedImage.Height;
                int uncheckedWidth = _UncheckedImage == null ? 25 : _UncheckedImage.Width;
                int uncheckedHeight = _UncheckedImage == null ? 25 : _UncheckedImage.Height;
                // The width is the wider text plus the wider image plus a 5 px gap, and the height
                // is the taller image; neither goes below the current size. For example, text 64
                // px wide and images 16 px wide give 85, so the item can grow here but never
                // shrink.
                this.Size = new Size(Math.Max(this.Width, Math.Max(checkedTextWidth, uncheckedTextWidth) + Math.Max(checkedWidth, uncheckedWidth) + 5), Math.Max(this.Height, Math.Max(checkedHeight, uncheckedHeight)));
                this.Width = this.Size.Width;
            }
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent, then lets the base release the
        /// item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
