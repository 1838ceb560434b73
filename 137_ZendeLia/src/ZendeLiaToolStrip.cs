/*
 * Extends a ToolStrip that can act as a status bar. In status mode it hosts a rich text box, or a
 * label after "_static_", as an item. It bolds and pads the strip, can colour it with the info
 * colour, and hides itself when it has nothing to show. OnLayout stretches the status text across
 * the free width and sets the strip's height to fit the text. Outside the designer, item resources
 * are loaded on creation and button clicks go through ZendeLiaToolStripEx.DefaultClick. WndProc
 * inserts a press ahead of a left-button release that has no press before it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaToolStrip : ToolStrip
    {
        /// <summary>
        /// The host can be swapped for a Label host by the status-text setter.
        /// </summary>
        private ToolStripControlHost _status = new ToolStripControlHost(new RichTextBoxTransparent());
        private bool _IsStatus;
        private bool _UseInfoColor = true;

        public RichTextBoxTransparent ZendeLia_StatusTextControl
        {
            get
            {
                // Returns null once the host has been swapped to a label.
                if (!(_status.Control is RichTextBoxTransparent))
                    return null;

                return (RichTextBoxTransparent)_status.Control;
            }
        }


        [DefaultValue(false)]
        public bool ZendeLia_IsStatus
        {
            get
            {
                return _IsStatus;
            }
            set
            {
                _IsStatus = value;
            }
        }

        [DefaultValue(true)]
        public bool ZendeLia_UseInfoColor
        {
            get
            {
                return _UseInfoColor;
            }
            set
            {
                _UseInfoColor = value;
            }
        }

        [DefaultValue("")]
        public string ZendeLia_StatusText
        {
            get
            {
                return _status.Text;
            }
            set
            {
                // Outside the designer in status mode, "_static_" swaps in a label with empty
                // text, and a value starting with "|" is looked up as a resource. Any other value
                // is shown as it is.
                if (!DesignMode && _IsStatus)
                {
                    if ("_static_".Equals(value))
                    {
                        _status = new ToolStripControlHost(new Label());
                        _status.Text = string.Empty;
                    }
                    else if (!string.IsNullOrEmpty(value) && value.StartsWith("|"))
                    {
                        _status.Text = PrivateResources.GetResourceString(value);
                    }
                    else
                    {
                        _status.Text = value;
                    }

                    // The strip stays visible when it holds other items or has text. With only the
                    // status item and empty text, it is hidden.
                    Visible = Items.Count > 1 || !string.IsNullOrEmpty(_status.Text);
                }
                else
                {
                    _status.Text = value;
                }
            }
        }

        /// <summary>
        /// Can run more than once without harm: the font is bolded only when it is not bold
        /// already, and the host is added only when it is missing. Table layout is forced unless
        /// Table or Flow is already set.
        /// </summary>
        private void StatusLayout()
        {
            if (_IsStatus)
            {
                GripStyle = ToolStripGripStyle.Hidden;
                Stretch = true;

                // If TableLayoutPanel or FlowLayoutPanel don't do anything, strip items are placed starting in the center
                if (LayoutStyle != ToolStripLayoutStyle.Table && LayoutStyle != ToolStripLayoutStyle.Flow)
                {
                    LayoutStyle = ToolStripLayoutStyle.Table;
                }

                Padding = new Padding(7);

                if (_UseInfoColor)
                {
                    BackColor = SystemColors.Info;
                }

                if (!_status.Font.Bold)
                {
                    _status.Font = new Font(_status.Font, FontStyle.Bold);
                }

                if (!Items.Contains(_status))
                {
                    Items.Add(_status);
                    if (_status.Control is RichTextBoxTransparent)
                        ((RichTextBoxTransparent)_status.Control).ScrollBars = RichTextBoxScrollBars.None;
                }
            }
        }

        /// <summary>
        /// In the table or flow a status strip lays out, the status text spans the strip's free width
        /// and is as tall as its lines; Mono's host keeps its control at the control's own size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Stretching only happens after creation, in status mode, with the host present, and
            // under Table or Flow layout.
            bool stretch = Created && _IsStatus && Items.Contains(_status) && (LayoutStyle == ToolStripLayoutStyle.Table || LayoutStyle == ToolStripLayoutStyle.Flow);
            if (stretch)
            {
                // The width is the display width less the host's margin and the width and margin
                // of every other available item. For example, 500 − 6 − (23 + 2) gives 469.
                int width = DisplayRectangle.Width - _status.Margin.Horizontal;
                foreach (ToolStripItem item in Items)
                    if (item != _status && item.Available)
                        width -= item.Width + item.Margin.Horizontal;
                Size size = new Size(width, _status.Control.GetPreferredSize(new Size(width, 0)).Height);
                // The host is resized only when the width is positive and the size has changed,
                // which avoids a layout loop.
                if (width > 0 && _status.Size != size)
                {
                    _status.AutoSize = false;
                    _status.Size = size;
                }
            }
            base.OnLayout(e);
            if (_IsStatus && Items.Contains(_status))
                _status.Control.Bounds = _status.Bounds;
            if (stretch && AutoSize && Height != _status.Bounds.Bottom + _status.Margin.Bottom + Padding.Bottom)
                Height = _status.Bounds.Bottom + _status.Margin.Bottom + Padding.Bottom;
        }

        protected override void InitLayout()
        {
            base.InitLayout();
            StatusLayout();
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // StatusLayout runs again here, because status mode can be set after InitLayout.
            StatusLayout();

            if (!DesignMode && _IsStatus)
                Visible = (Items.Count > 1 || !string.IsNullOrEmpty(_status.Text));

            if (!DesignMode)
                ZendeLiaToolStripEx.GetToolStripResources(Items);
        }

        /// <summary>
        /// A button handled by DefaultClick does not raise ItemClicked; other items raise it
        /// through the base handler.
        /// </summary>
        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            if (!(e.ClickedItem is ToolStripButton) || !ZendeLiaToolStripEx.DefaultClick((ToolStripButton)e.ClickedItem))
                base.OnItemClicked(e);
        }
        const uint WM_LBUTTONDOWN = 0x0201;
        const uint WM_LBUTTONUP = 0x0202;
        /// <summary>
        /// This field is static, so one press flag is shared by every instance of this strip.
        /// </summary>
        static bool _down;

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // A release without a recorded press first goes to the base as a press, so the strip
            // sees a full click. The message is then restored to a release and passed on below.
            if (m.Msg == WM_LBUTTONUP && !_down)
            {

                m.Msg = (int)WM_LBUTTONDOWN;
                base.WndProc(ref m);

                m.Msg = (int)WM_LBUTTONUP;
            }

            if (m.Msg == WM_LBUTTONDOWN)
            {
                _down = true;
            }

            if (m.Msg == WM_LBUTTONUP)
            {
                _down = false;
            }


            base.WndProc(ref m);
        }
    }
}
