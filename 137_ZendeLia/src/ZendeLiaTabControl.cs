using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// ZendeLia TabControl that can toggle its Header "visible" state.
    /// </summary>
    [ToolboxBitmap(typeof(TabControl))]
    public class ZendeLiaTabControl : TabControl
    {
        #region Properties

        private bool m_HideTabs;
        /// <summary>
        /// Gets or sets a value indicating whether the Tab Header should be visible or not.
        /// </summary>
        [DefaultValue(false)]
        [RefreshProperties(RefreshProperties.All)]
        public bool HideTabs
        {
            get { return m_HideTabs; }
            set
            {
                // Returns early when the value is unchanged, avoiding a needless style update.
                if (m_HideTabs == value)
                {
                    return;
                }
                m_HideTabs = value;
                if (value)
                {
                    // Hidden headers force Multiline on, and the Multiline override then keeps it
                    // on until the headers show again.
                    Multiline = true;
                }
                UpdateStyles();
            }
        }

        private bool _preventTabSwitching;
        /// <summary>
        /// Gets or sets a value indicating if the user should be able to 
        /// switch between tabs in this control by regular means.
        /// Change this to allow the tabs to only be accessed through code.
        /// </summary>
        [DefaultValue(false)]
        [RefreshProperties(RefreshProperties.All)]
        public bool PreventTabSwitching
        {
            get { return _preventTabSwitching; }
            set { _preventTabSwitching = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the row of tabs is wrapped or stretched if it will not fit on a single row.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public new bool Multiline
        {
            // Reports true while headers are hidden, whatever the base setting.
            get { return HideTabs || base.Multiline; }
            set
            {
                if (HideTabs)
                {
                    base.Multiline = true;
                    return;
                }
                base.Multiline = value;
            }
        }

        /// <summary>
        /// Gets the area where a tab appears. When the HideTabs property equals 'true', the entire control is a DisplayRectangle.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                if (HideTabs)
                {
                    // With the headers hidden, pages fill the whole control with no border inset.
                    return new Rectangle(0, 0, Width, Height);
                }
                int tabHeight;

                // Top and Bottom come before Left and Right in the enum, so top or bottom headers
                // use the tab height and side headers use the tab width.
                if (Alignment <= TabAlignment.Bottom)
                {
                    tabHeight = ItemSize.Height;
                }
                else
                {
                    tabHeight = ItemSize.Width;
                }
                int tabBottom;
                if (Appearance == TabAppearance.Normal)
                {
                    // Normal tabs add a fixed 5 pixels once, e.g. a tab height of 18 over 2 rows
                    // gives 5 + 36 = 41.
                    tabBottom = 5 + (tabHeight * RowCount);
                }
                else
                {
                    // Button-style tabs add 3 pixels per row instead, e.g. (3 + 18) * 2 = 42.
                    tabBottom = (3 + tabHeight) * RowCount;
                }
                switch (Alignment)
                {
                    case TabAlignment.Bottom:
                        return new Rectangle(4, 4, Width - 8, Height - tabBottom - 4);
                    case TabAlignment.Left:
                        return new Rectangle(tabBottom, 4, Width - tabBottom - 4, Height - 8);
                    case TabAlignment.Right:
                        return new Rectangle(4, 4, Width - tabBottom - 4, Height - 8);
                    default:
                        return new Rectangle(4, tabBottom, Width - 8, Height - tabBottom - 4);
                }
            }
        }

        #endregion

        #region Overrides
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Every page added gets the control colour, replacing any BackColor set before it was
            // added.
            e.Control.BackColor = SystemColors.Control;
            base.OnControlAdded(e);
        }
        #endregion

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // When PreventTabSwitching == true, don't allow Ctrl-Tab, 
            // Ctrl-PageDown or Ctrl-PageUp to move between tabs.
            if (_preventTabSwitching)
            {
                // Only Ctrl with Tab, PageUp or PageDown is blocked; clicking a header still
                // switches tabs.
                if ((e.KeyCode == Keys.Tab && (e.KeyData & Keys.Control) != Keys.None) ||
                     (e.KeyCode == Keys.Prior && (e.KeyData & Keys.Control) != Keys.None) ||
                     (e.KeyCode == Keys.Next && (e.KeyData & Keys.Control) != Keys.None))
                {
                    e.Handled = true;
                    return;
                }
            }

            base.OnKeyDown(e);
        }
    }
}
