using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A  Button Control the behaves like a checkbox control.
    /// </summary>
    public class ZendeLiaStateButton : Button
    {
        #region Attributes

        private bool _checked;
        private ToolTip _toolTip = new ToolTip();

        private bool _UseGradientBackground;
        /// <summary>
        /// Gets or sets a value indicating of the background should use gradient.
        /// </summary>
        /// <value><c>true</c> if gradient background should be used; otherwise, <c>false</c>.</value>
        [DefaultValue(false)]
        public bool ZendeLia_UseGradientBackground
        {
            get { return _UseGradientBackground; }
            set { _UseGradientBackground = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the control is checked.
        /// </summary>
        public bool ZendeLia_Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                // Setting the state also swaps the displayed Text and tooltip, so Text set
                // directly is lost on the next change of state.
                Text = _checked ? _CheckedText : _UncheckedText;
                // The tooltip has to be re-registered for each state because it holds one string
                // per control.
                _toolTip.SetToolTip(this, _checked ? _CheckedTooltip : _UncheckedTooltip);
                Invalidate();
            }
        }

        /// <summary>
        /// The text to use when un-checked.
        /// </summary>
        private string _UncheckedText = "Unchecked";
        /// <summary>
        /// Gets or sets the text to be used when the control is un-checked.
        /// </summary>
        /// <value>The text when un-checked.</value>
        [DefaultValue("")]
        public string ZendeLia_UncheckedText { get { return _UncheckedText; } set { _UncheckedText = (!string.IsNullOrEmpty(value)) ? value : "Unchecked"; } }

        /// <summary>
        /// The text to use when checked.
        /// </summary>
        private string _CheckedText = "Checked";
        /// <summary>
        /// Gets or sets the text to be used when the control is checked.
        /// </summary>
        /// <value>The text when checked.</value>
        [DefaultValue("")]
        public string ZendeLia_CheckedText { get { return _CheckedText; } set { _CheckedText = (!string.IsNullOrEmpty(value)) ? value : "Checked"; } }

        /// <summary>
        /// The tooltip to use when un-checked.
        /// </summary>
        private string _UncheckedTooltip = "Unchecked tooltip";
        /// <summary>
        /// Gets or sets the tooltip to be used when the control is un-checked.
        /// </summary>
        /// <value>The tooltip when un-checked.</value>
        [DefaultValue("")]
        public string ZendeLia_UncheckedToolTip { get { return _UncheckedTooltip; } set { _UncheckedTooltip = (!string.IsNullOrEmpty(value)) ? value : "Unchecked tooltip"; } }

        /// <summary>
        /// The tooltip to use when checked.
        /// </summary>
        private string _CheckedTooltip = "Checked tooltip";
        /// <summary>
        /// Gets or sets the tooltip to be used when the control is checked.
        /// </summary>
        /// <value>The tooltip when checked.</value>
        [DefaultValue("")]
        public string ZendeLia_CheckedToolTip { get { return _CheckedTooltip; } set { _CheckedTooltip = (!string.IsNullOrEmpty(value)) ? value : "Checked tooltip"; } }

        /// <summary>
        /// The color to use for un-checked text.
        /// </summary>
        private Color _UncheckedTextColor = SystemColors.ControlText;
        /// <summary>
        /// Gets or sets the color of the un-checked text.
        /// </summary>
        /// <value>The color of the un-checked text.</value>
        [DefaultValue(null)]
        public Color ZendeLia_UncheckedTextColor { get { return _UncheckedTextColor; } set { _UncheckedTextColor = value; } }

        /// <summary>
        /// The color to use for checked text.
        /// </summary>
        private Color _CheckedTextColor = SystemColors.HighlightText;
        /// <summary>
        /// Gets or sets the color of the checked text.
        /// </summary>
        /// <value>The color of the checked text.</value>
        [DefaultValue(null)]
        public Color ZendeLia_CheckedTextColor { get { return _CheckedTextColor; } set { _CheckedTextColor = value; } }

        /// <summary>
        /// The first color of the un-checked background color gradient.
        /// </summary>
        private Color _UncheckedBackColor1 = SystemColors.Window;
        /// <summary>
        /// Gets or sets the first color of the gradient background color for un-check state.
        /// </summary>
        /// <value>The first un-checked back color.</value>
        [DefaultValue(null)]
        public Color ZendeLia_UncheckedBackColor1 { get { return _UncheckedBackColor1; } set { _UncheckedBackColor1 = value; } }

        /// <summary>
        /// The second color of the un-checked background color gradient.
        /// </summary>
        private Color _UncheckedBackColor2 = SystemColors.ControlLight;
        /// <summary>
        /// Gets or sets the second color of the gradient background color for un-check state.
        /// </summary>
        /// <value>The second un-checked back color.</value>
        [DefaultValue(null)]
        public Color ZendeLia_UncheckedBackColor2 { get { return _UncheckedBackColor2; } set { _UncheckedBackColor2 = value; } }

        /// <summary>
        /// The first color of the checked background color gradient.
        /// </summary>
        private Color _CheckedBackColor1 = SystemColors.ControlLightLight;
        /// <summary>
        /// Gets or sets the first color of the gradient background color for check state.
        /// </summary>
        /// <value>The first checked back color.</value>
        [DefaultValue(null)]
        public Color ZendeLia_CheckedBackColor1 { get { return _CheckedBackColor1; } set { _CheckedBackColor1 = value; } }

        /// <summary>
        /// The second color of the checked background color gradient.
        /// </summary>
        private Color _CheckedBackColor2 = SystemColors.ControlLight;
        /// <summary>
        /// Gets or sets the second color of the gradient background color for check state.
        /// </summary>
        /// <value>The second checked back color.</value>
        [DefaultValue(null)]
        public Color ZendeLia_CheckedBackColor2 { get { return _CheckedBackColor2; } set { _CheckedBackColor2 = value; } }

        #endregion

        public ZendeLiaStateButton()
        {
            InitializeComponent();
            // Registers the initial unchecked tooltip; the Text is not synced until
            // ZendeLia_Checked is first set.
            _toolTip.SetToolTip(this, _checked ? _CheckedTooltip : _UncheckedTooltip);
        }

        private System.ComponentModel.IContainer components;

        #region Overrides
        /// <summary>
        /// Raises the Paint event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Text is measured with a Graphics built from the window handle, so creating one here
            // forces the handle to exist during paint.
            System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromHwnd(Handle);
            // Check to see if the width of the button needs to be adjusted based
            // on the length of the text.
            int CheckedTextWidth = (int)(objGraphics.MeasureString(_CheckedText, Font).Width) + Padding.Left + Padding.Right;
            int UncheckedTextWidth = (int)(objGraphics.MeasureString(_UncheckedText, Font).Width) + Padding.Left + Padding.Right;
            int CheckedTextHeight = (int)(objGraphics.MeasureString(_CheckedText, Font).Height) + Padding.Top + Padding.Bottom;
            int UncheckedTextHeight = (int)(objGraphics.MeasureString(_UncheckedText, Font).Height) + Padding.Top + Padding.Bottom;
            objGraphics.Dispose();
            // Width always follows the text, but height only grows, e.g. a 40-pixel-high button
            // with 20-pixel text stays 40 high.
            Size = new Size(Math.Max(CheckedTextWidth, UncheckedTextWidth),
                Height > Math.Max(CheckedTextHeight, UncheckedTextHeight) ? Height : Math.Max(CheckedTextHeight, UncheckedTextHeight));
            // Fix width/height for good measure.
            Width = Size.Width;
            Height = Size.Height;

            Rectangle Area = new Rectangle(Point.Empty, Size);


            #region base.OnPaint(e)
            // The base paint runs first and everything after it paints over it, so the standard
            // button face does not show through.
            base.OnPaint(e);
            #endregion

            #region Paint control background - START
            Color BackDarkColor = (_checked) ? _CheckedBackColor1 : _UncheckedBackColor1;
            Color BackLightColor = (_checked) ? _CheckedBackColor2 : _UncheckedBackColor2;
            // The gradient runs in opposite diagonal directions for the two states, which together
            // with the border gives the pushed-in look.
            using (LinearGradientBrush GradientBrush = new LinearGradientBrush(Area,
                                                                                BackDarkColor,
                                                                                BackLightColor,
                                                                                ((_checked) ? LinearGradientMode.BackwardDiagonal : LinearGradientMode.ForwardDiagonal)))
            {
                e.Graphics.FillRectangle(GradientBrush, Area);
            }
            #endregion

            // Checked draws only a sunken top-left edge and unchecked only a raised bottom-right
            // edge, so each state shows half a 3D border.
            ControlPaint.DrawBorder3D(e.Graphics, Area, ((_checked) ? Border3DStyle.Sunken : Border3DStyle.Raised), ((_checked) ? Border3DSide.Left | Border3DSide.Top : Border3DSide.Right | Border3DSide.Bottom));

            // The text is centred on the current Text, which ZendeLia_Checked keeps in step with
            // the state.
            Point TextLocation = new Point((Width / 2) - ((int)e.Graphics.MeasureString(Text, Font).Width / 2), (Height / 2) - ((int)e.Graphics.MeasureString(Text, Font).Height / 2));

            #region Paint text for the control
            using (SolidBrush ForeBrush = new SolidBrush((_checked) ? _CheckedTextColor : _UncheckedTextColor))
            {
                e.Graphics.DrawString(Text, Font, ForeBrush, TextLocation);
            }
            #endregion
        }
        #endregion



        /// <summary>
        /// Repaints the control when the button is clicked.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The base click does not change the checked state; callers have to set
            // ZendeLia_Checked themselves, and this repaint only refreshes the face.
            Invalidate();
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
