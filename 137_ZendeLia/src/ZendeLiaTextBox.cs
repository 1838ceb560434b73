/*
 * Extends a TextBox into a composite field. A borderless inner TextBox does the typing, and the
 * control draws a small button in a strip at its right edge. The inner box's Text is bound to the
 * outer Text, and each inner edit is written back through that binding. The mode decides the inner
 * width, read-only and password masking, the button's look and what a button click does. When no
 * OnButtonClick handler is attached, the calendar modes open a Calendar dialog. OnCreateControl
 * must run before typing works, because it adds the inner box, creates the binding and wires the
 * handlers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ZendeLia
{
    public class ZendeLiaTextBox : TextBox
    {
        /// <summary>
        /// Last pointer position over the control, set on each move and reset to the origin when
        /// the pointer leaves.
        /// </summary>
        private Point _MouseLoc = new Point(0, 0);
        public string ZendeLia_CalendarTitle = "";
        /// <summary>
        /// True while the pointer is in the right-hand strip that starts 21 px from the edge; it
        /// selects the Hot state in OnPaint.
        /// </summary>
        private bool _isMouseOverButton;
        /// <summary>
        /// The box that really holds the caret and text; it only becomes a child in
        /// OnCreateControl.
        /// </summary>
        private TextBox _Tbox = new TextBox();

        /// <summary>
        /// When false, clicks in the button strip fall through to the plain text-click path; the
        /// button is still painted.
        /// </summary>
        private bool _enableButton = true;
        private ZendeLiaTextBoxMode _Mode;
        private bool _displayHourly;

        /// <summary>
        /// UserPaint makes OnPaint run so the button can be drawn, and ContainerControl lets the
        /// control host the inner box.
        /// </summary>
        public ZendeLiaTextBox()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ContainerControl, true);
        }
        /// <summary>
        /// The menu is copied to the inner box so that a right-click over the typed text shows the
        /// same menu.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                return base.ContextMenu;
            }
            set
            {
                _Tbox.ContextMenu = value;
                base.ContextMenu = value;
            }
        }

        /// <summary>
        /// OnCreateControl only adds its Text binding when the inner box has none, so a Text
        /// binding added here first is kept.
        /// </summary>
        public TextBox InnerBox
        {
            get
            {
                return _Tbox;
            }
        }

        /// <summary>
        /// Setting the mode resizes and reconfigures the inner box at once. The Calendar binding
        /// format is only set in OnBindingContextChanged, which reads the mode at that moment.
        /// </summary>
        [System.ComponentModel.DefaultValue(ZendeLiaTextBoxMode.Normal)]
        public ZendeLiaTextBoxMode ZendeLia_Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
                ModeChanged();
            }
        }

        /// <summary>
        /// Chooses dateTimeFormat or dateFormat, the calendar type and the date-to-text conversion;
        /// setting it does not reformat existing text.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool ZendeLia_DisplayHourly
        {
            get
            {
                return _displayHourly;
            }
            set
            {
                _displayHourly = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool EnableButton
        {
            get
            {
                return _enableButton;
            }
            set
            {
                _enableButton = value;
            }
        }


        /// <summary>
        /// Focus is passed to the inner box because it is the one that shows the caret and takes
        /// keystrokes.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            _Tbox.Select();
        }

        /// <summary>
        /// The order matters: the inner box is added, then ModeChanged sizes it against the
        /// now-known width, and only then is the binding made and the handlers hooked.
        /// </summary>
        protected override void OnCreateControl()
        {
            Controls.Add(_Tbox);
            // The outer control takes the tab stop and passes focus on through OnGotFocus, so Tab
            // does not stop twice.
            _Tbox.TabStop = false;
            ModeChanged();

            _Tbox.BorderStyle = BorderStyle.None;

            // Check for an existing Binding
            if ((from x in _Tbox.DataBindings.OfType<Binding>() where x.PropertyName.Equals("Text") select x).Count() == 0)
            {
                // The outer Text flows into the inner box through this binding, and
                // textbox_TextChanged writes inner edits back through it.
                _Tbox.DataBindings.Add("Text", this, "Text");
            }

            // Both controls run the same validation, and it always reads the inner box's text.
            this.Validating += textbox_Validating;
            _Tbox.TextChanged += textbox_TextChanged;
            _Tbox.Validating += textbox_Validating;

            base.OnCreateControl();
        }

        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                base.MaxLength = value;
                // The value is read back from base, so the inner box gets whatever limit base
                // accepted.
                _Tbox.MaxLength = base.MaxLength;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // When the parent repaints, this control is invalidated, so the button is redrawn
                // over the parent's painting.
                Parent.Paint += (new PaintEventHandler(ZendeLiaTextBox_PaintNeeded));
            }
            base.OnParentChanged(e);
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            foreach (Binding b in DataBindings)
            {
                // In Calendar mode, null values display as an empty string, and dates use the user
                // date or date-time format.
                if (_Mode == ZendeLiaTextBoxMode.Calendar)
                {
                    b.FormatString = (_displayHourly) ? userVars.dateTimeFormat : userVars.dateFormat;
                    b.FormattingEnabled = true;
                    b.NullValue = "";
                }
                // The Format handler is added for every binding, whatever the mode; the handler
                // checks the mode itself.
                b.Format += this.DataBindingItem_Format;
            }
            base.OnBindingContextChanged(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // The inner box leaves 6 px for the border in text modes and 21 px for the border plus
            // the button otherwise. For example, a width of 120 in Calendar mode gives an inner
            // box 99 px wide.
            if (_Mode == ZendeLiaTextBoxMode.Normal || _Mode == ZendeLiaTextBoxMode.Password)
            {
                _Tbox.Width = this.Width - 6;
            }
            else
            {
                _Tbox.Width = this.Width - 21;
            }
            base.OnResize(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool _update = false;

            // The control repaints only when the pointer crosses the strip boundary. With a width
            // of 120, X = 100 is over the button and X = 99 is not.
            if (_isMouseOverButton != (e.Location.X > (Width - 21)))
                _update = true;

            _MouseLoc = e.Location;

            if (e.Location.X > (Width - 21))
            {
                _isMouseOverButton = true;
                Cursor = Cursors.Arrow;
            }
            else
            {
                _isMouseOverButton = false;
                Cursor = Cursors.IBeam;
            }

            if (_update)
                Refresh();

            base.OnMouseMove(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Clearing the hover flag and repainting removes a Hot button that was left showing.
            _isMouseOverButton = false;
            _MouseLoc.X = 0;
            _MouseLoc.Y = 0;

            Refresh();

            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Enabled and ReadOnly are mirrored onto the inner box, and the colours are recomputed
            // from the new state.
            _Tbox.Enabled = Enabled;
            base.OnEnabledChanged(e);

            SetBackColor();
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            _Tbox.ReadOnly = ReadOnly;
            base.OnReadOnlyChanged(e);

            SetBackColor();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The button is drawn in every mode except Normal and Password. Its style follows the
            // mode and visual-style support: a split-button look, a combo drop-down, a push
            // button, or a disabled push button for any other case.
            if (_Mode != ZendeLiaTextBoxMode.Normal && _Mode != ZendeLiaTextBoxMode.Password)
            {
                if (!e.ClipRectangle.IsEmpty)
                {
                    // The button is 17 px wide and starts 21 px from the right, spanning the clip
                    // area's vertical range. With a width of 120 it covers X 99 to 115.
                    Rectangle r = new Rectangle(Width - 21, e.ClipRectangle.Y, 17, e.ClipRectangle.Height);

                    if (_Mode == ZendeLiaTextBoxMode.ButtonClickDropDown && VisualStyleRenderer.IsSupported &&
                        VisualStyleRenderer.IsElementDefined(VisualStyleElement.ToolBar.SplitButtonDropDown.Normal)
                        )
                    {
                        if (Enabled && !ReadOnly)
                        {
                            if (_isMouseOverButton)
                            {
                                ComboBoxRenderer.DrawDropDownButton(e.Graphics, r, System.Windows.Forms.VisualStyles.ComboBoxState.Hot);
                            }
                            else
                            {
                                // The split-button background is drawn 2 px lower than the Hot
                                // combo button.
                                r.Offset(0, 2);
                                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.ToolBar.SplitButtonDropDown.Normal).DrawBackground(e.Graphics, r);
                            }
                        }
                        else
                        {
                            ComboBoxRenderer.DrawDropDownButton(e.Graphics, r, System.Windows.Forms.VisualStyles.ComboBoxState.Disabled);
                        }
                    }
                    else
                    {
                        if ((_Mode == ZendeLiaTextBoxMode.DropDownList || _Mode == ZendeLiaTextBoxMode.ButtonClickDropDown) && VisualStyleRenderer.IsSupported)
                        {
                            if (Enabled)
                            {
                                if (_isMouseOverButton)
                                    ComboBoxRenderer.DrawDropDownButton(e.Graphics, r, System.Windows.Forms.VisualStyles.ComboBoxState.Hot);
                                else
                                    ComboBoxRenderer.DrawDropDownButton(e.Graphics, r, System.Windows.Forms.VisualStyles.ComboBoxState.Normal);
                            }
                            else
                                ComboBoxRenderer.DrawDropDownButton(e.Graphics, r, System.Windows.Forms.VisualStyles.ComboBoxState.Disabled);
                        }
                        else
                        {
                            // CalendarAndTime, like any mode other than Modal and Calendar,
                            // reaches the disabled push button below. So do the drop-down modes
                            // when visual styles are unsupported.
                            if (_Mode == ZendeLiaTextBoxMode.Modal || _Mode == ZendeLiaTextBoxMode.Calendar)
                            {
                                if (Enabled)
                                {
                                    if (_isMouseOverButton)
                                        ButtonRenderer.DrawButton(e.Graphics, r, PushButtonState.Hot);
                                    else
                                        ButtonRenderer.DrawButton(e.Graphics, r, PushButtonState.Normal);
                                }
                                else
                                    ButtonRenderer.DrawButton(e.Graphics, r, PushButtonState.Disabled);
                            }
                            else
                            {
                                ButtonRenderer.DrawButton(e.Graphics, r, PushButtonState.Disabled);
                            }
                        }
                    }

                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    // The ellipsis image is drawn 5 px inside the button's top-left corner. With a
                    // width of 120 and a clip Y of 0, it lands at (104, 5).
                    if (_Mode != ZendeLiaTextBoxMode.DropDownList && _Mode != ZendeLiaTextBoxMode.ButtonClickDropDown)
                    {
                        Rectangle pictureRect = new Rectangle(r.X + 5, r.Y + 5, 7, 8);

                        e.Graphics.DrawImageUnscaled(ZendeLia.SharedResources.Properties.Resources.dotdotdot, pictureRect.Location);
                    }
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Mono paints a TextBox itself and never calls its OnPaint, so the button is drawn over the box
        /// after each WM_PAINT.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The whole client rectangle is passed as the clip area, so the button is drawn at
            // full height.
            if (m.Msg == 0x000F) // WM_PAINT
                using (Graphics g = CreateGraphics())
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The click zone starts 18 px from the right, which is narrower than the 21 px hover
            // strip. With a width of 120, a click at X = 101 shows the button as Hot but takes the
            // text-click path.
            if (_enableButton && _Mode != ZendeLiaTextBoxMode.Normal && _Mode != ZendeLiaTextBoxMode.Password && e.X > (Width - 18))
            {
                // Any subscriber replaces the built-in calendar behaviour entirely.
                if (OnButtonClick != null)
                    OnButtonClick.Invoke(this, new EventArgs());
                else
                {
                    if (_Mode == ZendeLiaTextBoxMode.Calendar && !ReadOnly)
                    {
                        using (Calendar calendar = new Calendar())
                        {
                            if (_displayHourly)
                                calendar.Type = Calendar.DateType.DateTime;

                            // Empty text leaves the calendar at its own starting value.
                            if (this.Text.Length > 0)
                                calendar.DateTime = StringEx.ToDateTime(this.Text, _displayHourly);

                            Form form = this.FindForm();
                            if (FormEx.ShowDialog(calendar, form, (form != null ? form.Icon : null)) == DialogResult.OK)
                            {
                                DateTime dt = calendar.DateTime;
                                if (_displayHourly)
                                    this.Text = dt.ToStringForceHourly();
                                else
                                    this.Text = dt.ToStringHourly();

                                // Each binding pushes the new Text to its data source at once.
                                foreach (var binding in DataBindings)
                                    ((Binding)binding).WriteValue();
                            }
                        }
                    }

                    // Unlike Calendar mode, this path neither loads the current text into the
                    // dialog nor writes the bindings.
                    if (_Mode == ZendeLiaTextBoxMode.CalendarAndTime && !ReadOnly)
                    {
                        using (Calendar calendar = new Calendar())
                        {
                            calendar.Type = Calendar.DateType.DateOrDateTime;
                            Form form = this.FindForm();
                            if (FormEx.ShowDialog(calendar, form, (form != null ? form.Icon : null)) == DialogResult.OK)
                            {
                                DateTime dt = calendar.DateTime;
                                this.Text = dt.ToStringForceHourly();
                            }
                        }
                    }
                }
            }
            else
            {
                // The caret is placed after the last character with nothing selected.
                _Tbox.Select();


                _Tbox.SelectionStart = _Tbox.TextLength;
                _Tbox.SelectionLength = 0;
            }
            base.OnMouseClick(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab and Shift+Tab are handled here by searching from this control. The search runs
            // inside the great-grandparent when that is a MovableFlowLayout, and inside the form
            // otherwise.
            if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
            {
                // The search goes forward unless Shift is held.
                bool forward = ((keyData & Keys.Shift) != Keys.Shift);


                if (Parent.Parent != null && Parent.Parent.Parent != null && Parent.Parent.Parent is MovableFlowLayout)
                {
                    Control parentControl;

                    // Try to get the next control, which is not this
                    parentControl = Parent.Parent.Parent.GetNextControl(this, forward);

                    // Controls without a tab stop and disabled controls are skipped. A null result
                    // starts the search again from null, which wraps it to the container's first
                    // or last control.
                    while (parentControl == null || !parentControl.TabStop || !parentControl.Enabled)
                    {
                        parentControl = Parent.Parent.Parent.GetNextControl(parentControl, forward);
                    }

                    if (parentControl != null)
                    {
                        parentControl.Select();
                        // Returning true consumes the key so it is not processed further.
                        return true;
                    }
                }
                else
                {

                    Form form = FindForm();
                    if (form != null)
                    {
                        // Try to get the next control, which is not this
                        var control = form.GetNextControl(this, forward);

                        while (control == null || !control.TabStop || !control.Enabled)
                        {
                            control = form.GetNextControl(control, forward);
                        }

                        if (control != null)
                        {
                            control.Select();
                            return true;
                        }
                    }

                }
                // Reached when FindForm returns null.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Writing the inner box's first binding copies each edit into the outer Text. Any
        /// exception is only printed to the console.
        /// </summary>
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_Tbox.DataBindings.Count > 0)
                    _Tbox.DataBindings[0].WriteValue();
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// In writable Calendar mode, text that parses is rewritten into the ToStringHourly form.
        /// Text that fails to parse is selected and the cancel keeps focus in the field.
        /// </summary>
        private void textbox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_Mode == ZendeLiaTextBoxMode.Calendar && !ReadOnly)
            {
                try
                {
                    DateTime dt = (StringEx.ToDateTime(_Tbox.Text, _displayHourly));
                    _Tbox.Text = dt.ToStringHourly();
                }
                catch
                {
                    _Tbox.SelectAll();
                    e.Cancel = true;
                }
            }
        }

        void ZendeLiaTextBox_PaintNeeded(object sender, PaintEventArgs e)
        {
            this.Invalidate();
        }

        private void SetBackColor()
        {
            // Both boxes are coloured so that the frame and the text area match: ButtonFace when
            // disabled or read-only, Window otherwise.
            if (!Enabled || ReadOnly)
            {
                _Tbox.BackColor = SystemColors.ButtonFace;
                this.BackColor = SystemColors.ButtonFace;
            }
            else
            {
                _Tbox.BackColor = SystemColors.Window;
                this.BackColor = SystemColors.Window;
            }
        }

        private void ModeChanged()
        {
            if (_Mode == ZendeLiaTextBoxMode.Normal || _Mode == ZendeLiaTextBoxMode.Password)
            {
                _Tbox.Location = new Point(0, 0);
                _Tbox.Width = this.Width - 6;
            }
            else
            {
                _Tbox.Location = new Point(0, 0);
                _Tbox.Width = this.Width - 21;
            }
            // Leaving DropDownList later does not reset ReadOnly, because no branch here clears
            // it.
            if (_Mode == ZendeLiaTextBoxMode.DropDownList)
            {
                _Tbox.ReadOnly = true;
                this.ReadOnly = true;
            }
            if (_Mode == ZendeLiaTextBoxMode.Password)
            {
                // When UseSystemPasswordChar is true it takes precedence over PasswordChar.
                _Tbox.PasswordChar = '•';
                _Tbox.UseSystemPasswordChar = true;
            }
            else
            {
                // A PasswordChar of zero turns masking off.
                _Tbox.PasswordChar = (char)0;
                _Tbox.UseSystemPasswordChar = false;
            }
        }

        private void DataBindingItem_Format(object sender, ConvertEventArgs e)
        {
            // Any value whose text parses as a date is reformatted with the user format. Null
            // values and values that do not parse are left as they are.
            if (_Mode == ZendeLiaTextBoxMode.Calendar)
            {
                if (e.Value != null)
                {
                    DateTime dt;
                    if (DateTime.TryParse(e.Value.ToString(), out dt))
                    {
                        e.Value = dt.ToString(_displayHourly ? userVars.dateTimeFormat : userVars.dateFormat);
                    }
                }
            }
        }


        /// <summary>
        /// When this has any handler, a button click raises it and no calendar is opened.
        /// </summary>
        public event EventHandler OnButtonClick;
    }
}
