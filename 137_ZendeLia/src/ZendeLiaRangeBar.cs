/*
 * Implements a two-handle range slider on top of TrackBar: Value1 and Value2 mark a range that the
 * user changes by dragging either needle, by dragging the thumb bar between them, or with arrow
 * keys or the mouse wheel. Each value setter clamps the pair so that Value1 stays below Value2
 * within Minimum..Maximum, recomputes the needle and thumb rectangles through UpdateValueRects,
 * and raises ValueChanged with a ValueChangedEventArgs naming the needle. Mouse handlers record
 * which part is pressed or hot in three style fields that OnPaint reads, and ItemFocused picks the
 * part that keys move. A one-second timer, restarted on every needle change and on mouse-up,
 * raises a final Delayed event once no part is pressed. The ICustomTypeDescriptor members hide
 * Value, LargeChange and TickStyle from property lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
namespace ZendeLia
{
    public class ZendeLiaRangeBar : TrackBar, ICustomTypeDescriptor
    {
        /// <summary>
        /// Needle size taken from the visual-style renderer, or 11x19 without visual styles; it is
        /// set only in OnCreateControl, so rectangles computed before the handle exists use an
        /// empty size.
        /// </summary>
        private Size sizeNeedle;
        /// <summary>
        /// Layout rectangles stored without the tick-label band; every draw and hit test passes
        /// them through OffsetY(TickLabelHeight). rectThumb spans from needle 1's x to needle 2's
        /// x.
        /// </summary>
        private Rectangle rectTrack, rectTicks, rectNeedle1, rectNeedle2, rectThumb;
        /// <summary>
        /// Distance in pixels from the thumb's left edge to the pointer at mouse-down, so a drag
        /// keeps the grab point under the cursor.
        /// </summary>
        private int offsetThumb;
        /// <summary>
        /// One-second timer that OnValueChanged restarts on needle changes; its tick raises the
        /// Delayed event.
        /// </summary>
        private Timer tmrValueChanged;
        /// <summary>
        /// Names that FilteredProperties removes, matched exactly against each descriptor's Name.
        /// </summary>
        private string[] HiddenPropertyNames =
        new string[] { "Value", "LargeChange", "TickStyle" };
        /// <summary>
        /// Start at the int extremes so that OnCreateControl can clamp them to Minimum and Maximum.
        /// </summary>
        private int _Value1 = int.MinValue;
        private int _Value2 = int.MaxValue;
        /// <summary>
        /// Setting Value1 clamps it below Value2 and at or above Minimum (only when Maximum &gt;
        /// Minimum), moves the needles, and raises ValueChanged even if the value did not change,
        /// so callers in this class compare first.
        /// </summary>
        public int Value1
        {
            get { return _Value1; }
            set { _Value1 = value; OnValueChanged1(); }
        }
        public int Value2
        {
            get { return _Value2; }
            set { _Value2 = value; OnValueChanged2(); }
        }

        /// <summary>
        /// Text drawn centred above each value; keys outside Minimum..Maximum are skipped. Any
        /// entry makes TickLabelHeight non-zero, which pushes the whole track down.
        /// </summary>
        public Dictionary<int, string> TickLabels = new Dictionary<int, string>();

        /// <summary>
        /// Visual state of each part; Pressed marks the part being dragged and is cleared on
        /// mouse-up or mouse-leave.
        /// </summary>
        System.Windows.Forms.VisualStyles.TrackBarThumbState styleNeedle1 =
            System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal;
        System.Windows.Forms.VisualStyles.TrackBarThumbState styleNeedle2 =
            System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal;
        System.Windows.Forms.VisualStyles.ScrollBarState styleThumb =
            System.Windows.Forms.VisualStyles.ScrollBarState.Normal;
        /// <summary>
        /// Part that arrow keys and the wheel move. A click outside every part sets None, which
        /// leaves arrows, wheel and Tab without effect until a part is clicked.
        /// </summary>
        ItemType ItemFocused = ItemType.Needle1;
        /// <summary>
        /// Delayed tags the timer-driven event raised after movement settles; Thumb appears only in
        /// focus tracking here.
        /// </summary>
        public enum ItemType { None, Needle1, Needle2, Thumb, Delayed }

        /// <summary>
        /// Builds a new collection holding each descriptor whose name is not hidden, leaving the
        /// input collection untouched.
        /// </summary>
        private PropertyDescriptorCollection FilteredProperties(PropertyDescriptorCollection pdc)
        {
            List<string> Hidden = HiddenPropertyNames.AsEnumerable().ToList();
            PropertyDescriptorCollection Result =
                new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            foreach (PropertyDescriptor Descriptor in pdc)
            {
                if (!Hidden.Contains(Descriptor.Name))
                    Result.Add(Descriptor);
            }
            return Result;
        }
        /// <summary>
        /// The delegating members call TypeDescriptor with noCustomTypeDesc set to true, so they
        /// read the class's own metadata instead of calling back into this ICustomTypeDescriptor
        /// and recursing.
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        /// <summary>
        /// Both GetProperties overloads filter the standard list, which is what hides the three
        /// names from designers and property grids.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, attributes, true);
            return FilteredProperties(pdc);
        }
        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            return FilteredProperties(pdc);
        }
        /// <summary>
        /// Every descriptor is owned by this control, so property grids read and write values on it
        /// directly.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// LargeChange 0 and TickStyle TopLeft are set here and then hidden from property lists.
        /// The timer is created stopped.
        /// </summary>
        public ZendeLiaRangeBar()
        {
            LargeChange = 0;
            TickStyle = TickStyle.TopLeft;
            tmrValueChanged =
                new Timer() { Interval = 1000 };
            tmrValueChanged.Tick +=
                new EventHandler(tmrValueChanged_Tick);
        }
        /// <summary>
        /// Layout waits for the handle because the renderer needs a Graphics for it; the final
        /// clamps bring the int.MinValue/int.MaxValue defaults into range before the first
        /// UpdateValueRects.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // UserPaint hands all drawing to OnPaint, and double buffering keeps dragging from
            // flickering.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            if (TrackBarRenderer.IsSupported)
            {
                sizeNeedle = TrackBarRenderer.GetTopPointingThumbSize(
                    Graphics.FromHwnd(Handle), styleNeedle2);
            }
            else
            {
                sizeNeedle = new Size(11, 19);
            }
            // The tick row is inset 13 px on each side, the same margin ValueToX uses, so tick
            // marks line up with needle centres.
            rectTrack = ClientRectangle;
            rectTrack.Inflate(-8, 0);
            rectTrack.Y = 18;
            rectTrack.Height = 4;
            rectTicks = ClientRectangle;
            rectTicks.Inflate(-13, 0);
            rectTicks.Y = 6;
            rectTicks.Height = 3;
            if (Value1 < Minimum) Value1 = Minimum;
            if (Value2 > Maximum) Value2 = Maximum;
            UpdateValueRects();
        }
        /// <summary>
        /// Repeats the OnCreateControl layout on resize; it is skipped before creation because
        /// sizeNeedle is not yet known.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!Created) return;
            rectTrack = ClientRectangle;
            rectTrack.Inflate(-8, 0);
            rectTrack.Y = 18;
            rectTrack.Height = 4;
            rectTicks = ClientRectangle;
            rectTicks.Inflate(-13, 0);
            rectTicks.Y = 6;
            rectTicks.Height = 3;
            UpdateValueRects();
        }
        /// <summary>
        /// Only ValueChangedEventArgs with a type other than None reach subscribers, and only after
        /// creation, so plain EventArgs and changes made before the handle exists are dropped.
        /// Needle changes restart the timer, so a burst of moves yields one Delayed event a second
        /// after the last one; the Delayed event itself does not restart it.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            if (Created &&
                e is ZendeLia.ValueChangedEventArgs &&
                ((ZendeLia.ValueChangedEventArgs)e).Type !=
                ItemType.None)
            {
                base.OnValueChanged(e);
                if (((ZendeLia.ValueChangedEventArgs)e).Type ==
                    ItemType.Needle1 ||
                    ((ZendeLia.ValueChangedEventArgs)e).Type ==
                    ItemType.Needle2)
                {
                    tmrValueChanged.Stop();
                    tmrValueChanged.Start();
                }
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (TrackBarRenderer.IsSupported)
            {
                e.Graphics.Clear(BackColor);
                TrackBarRenderer.DrawHorizontalTrack(e.Graphics,
                    rectTrack.OffsetY(TickLabelHeight));
                // Tick count is the number of TickFrequency steps plus one, using integer
                // division; e.g. Minimum 0, Maximum 100 and TickFrequency 10 give 11 marks.
                TrackBarRenderer.DrawHorizontalTicks(e.Graphics,
                    rectTicks.OffsetY(TickLabelHeight),
                    (Maximum - Minimum) / TickFrequency + 1,
                    System.Windows.Forms.VisualStyles.EdgeStyle.Etched);
                // A needle draws as Pressed while it holds the keyboard focus and the control is
                // focused; otherwise it uses its hover or drag state.
                TrackBarRenderer.DrawTopPointingThumb(e.Graphics,
                    rectNeedle1.OffsetY(TickLabelHeight),
                    Focused && ItemFocused == ItemType.Needle1 ?
                    System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed :
                    styleNeedle1);
                TrackBarRenderer.DrawTopPointingThumb(e.Graphics,
                    rectNeedle2.OffsetY(TickLabelHeight),
                    Focused && ItemFocused == ItemType.Needle2 ?
                    System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed :
                    styleNeedle2);
                // A thumb narrower than 16 px is widened around its centre; e.g. width 10 grows by
                // (17-10)/2 = 3 on each side to 16. This changes the stored rectThumb, which hit
                // testing then uses until UpdateValueRects rebuilds it.
                if (rectThumb.Width < 16)
                    rectThumb.Inflate((17 - rectThumb.Width) / 2, 0);
                ScrollBarRenderer.DrawHorizontalThumb(e.Graphics,
                    rectThumb.OffsetY(TickLabelHeight),
                    Focused && ItemFocused == ItemType.Thumb ?
                    System.Windows.Forms.VisualStyles.ScrollBarState.Pressed :
                    styleThumb);
                // The grip is drawn only when the thumb is wider than two grips.
                if(rectThumb.Width >
                    ScrollBarRenderer.GetThumbGripSize(e.Graphics,
                    styleThumb).Width * 2)
                    ScrollBarRenderer.DrawHorizontalThumbGrip(e.Graphics,
                        rectThumb.OffsetY(TickLabelHeight), styleThumb);
                if (Focused && ShowFocusCues)
                    ControlPaint.DrawFocusRectangle(e.Graphics,
                        ClientRectangle);
            }
            else
            {
                // Without visual styles, the track is a line and the needles and thumb are plain
                // buttons.
                e.Graphics.Clear(BackColor);
                e.Graphics.DrawLine(Pens.Black,
                    rectTrack.OffsetY(TickLabelHeight).TopLeft(),
                    rectTrack.OffsetY(TickLabelHeight).TopRight());
                ControlPaint.DrawButton(e.Graphics,
                    rectNeedle1.OffsetY(TickLabelHeight),
                    ButtonState.Normal);
                ControlPaint.DrawButton(e.Graphics,
                    rectNeedle2.OffsetY(TickLabelHeight),
                    ButtonState.Normal);
                if (rectThumb.Width > 0)
                    ControlPaint.DrawButton(e.Graphics,
                        rectThumb,
                        ButtonState.Normal);
            }
            // Labels are centred on their value's x along the top edge, inside the band that
            // TickLabelHeight reserves.
            StringFormat f = new StringFormat()
            { Alignment = StringAlignment.Center };
            foreach (int Tick in TickLabels.Keys)
            {
                if (Tick >= Minimum && Tick <= Maximum)
                {
                    int x = ValueToX(Tick);
                    e.Graphics.DrawString(TickLabels[Tick],
                        Font, Brushes.Black, new Point(x, 0), f);
                }
            }
        }
        /// <summary>
        /// Height reserved for labels: Font.Size truncated to int (8.25 gives 8), or 0 when
        /// TickLabels is empty.
        /// </summary>
        public int TickLabelHeight
        {
            get
            {
                if (TickLabels.Count > 0)
                    return (int)Font.Size;
                else
                    return 0;

            }
        }
        /// <summary>
        /// Marks the wheel event handled so a scrollable parent does not scroll as well. It moves
        /// the focused part by SmallChange in the wheel's direction, whatever the size of Delta.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs)
                ((HandledMouseEventArgs)e).Handled = true;
            if (e.Delta != 0)
                ScrollCurrent(e.Delta > 0 ? SmallChange : -SmallChange);
        }
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            return base.ProcessKeyEventArgs(ref m);
        }
        /// <summary>
        /// Arrows move the focused part by one unit. Tab steps the focus from Needle1 to Needle2 to
        /// Thumb and back to Needle1, repainting each time.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                    e.SuppressKeyPress = false;
                    ScrollCurrent(1);
                    break;
                case Keys.Left:
                    e.SuppressKeyPress = false;
                    ScrollCurrent(-1);
                    break;
                case Keys.Tab:
                    e.SuppressKeyPress = false;
                    switch (ItemFocused)
                    {
                        case ItemType.Needle1:
                            ItemFocused = ItemType.Needle2;
                            Invalidate();
                            break;
                        case ItemType.Needle2:
                            ItemFocused = ItemType.Thumb;
                            Invalidate();
                            break;
                        case ItemType.Thumb:
                            ItemFocused = ItemType.Needle1;
                            Invalidate();
                            break;
                    }
                    break;
            }
            base.OnKeyDown(e);
        }
        /// <summary>
        /// Drags whichever part OnMouseDown pressed, using the same clamps as ScrollCurrent, and
        /// updates the hover states of needle 2 and the thumb. It repaints only when a style
        /// changed, because value changes already repaint through UpdateValueRects.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (styleNeedle1 ==
                System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed)
            {
                // Dragging needle 1 keeps it at least one below Value2 and not under Minimum; the
                // inequality check avoids raising ValueChanged for a move that stays on the same
                // value.
                int NewValue = XToValue(e.Location.X);
                if (NewValue >= Value2) NewValue = Value2 - 1;
                if (NewValue < Minimum) NewValue = Minimum;
                if (Value1 != NewValue)
                    Value1 = NewValue;
            }
            else
            {
                rectNeedle1.OffsetY(TickLabelHeight).Contains(e.Location);
            }
            var NewStyleNeedle2 = styleNeedle2;
            if (styleNeedle2 == System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed)
            {
                int NewValue = XToValue(e.Location.X);
                if (NewValue <= Value1) NewValue = Value1 + 1;
                if (NewValue > Maximum) NewValue = Maximum;
                if (Value2 != NewValue)
                    Value2 = NewValue;
            }
            else if (rectNeedle2.OffsetY(TickLabelHeight).Contains(e.Location))
            {
                NewStyleNeedle2 = System.Windows.Forms.VisualStyles.TrackBarThumbState.Hot;
            }
            else
            {
                NewStyleNeedle2 = System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal;
            }
            var NewStyleThumb = styleThumb;
            if (styleThumb == System.Windows.Forms.VisualStyles.ScrollBarState.Pressed)
            {
                // Subtracting offsetThumb turns the pointer position into the thumb's left edge,
                // which is Value1. Increment holds the range width fixed, and the clamp stops the
                // right end at Maximum; e.g. Maximum 100 with width 30 caps Value1 at 70.
                int NewValue = XToValue(e.Location.X - offsetThumb);
                int Increment = Value2 - Value1;
                if (NewValue < Minimum) NewValue = Minimum;
                if (NewValue > Maximum - Increment) NewValue = Maximum - Increment;
                // Moving left sets Value1 first and moving right sets Value2 first, so the
                // setters' Value1 < Value2 clamp never fires mid-move; e.g. moving 20..30 to 35
                // would clamp Value1 to 29 if it were set before Value2 became 45.
                if (Value1 > NewValue)
                {
                    Value1 = NewValue;
                    Value2 = NewValue + Increment;
                }
                else if (Value1 < NewValue)
                {
                    Value2 = NewValue + Increment;
                    Value1 = NewValue;
                }
            }
            else if (rectThumb.OffsetY(TickLabelHeight).Contains(e.Location))
            {
                NewStyleThumb = System.Windows.Forms.VisualStyles.ScrollBarState.Hot;
            }
            else
            {
                NewStyleThumb = System.Windows.Forms.VisualStyles.ScrollBarState.Normal;
            }
            if (styleNeedle2 != NewStyleNeedle2 ||
                styleThumb != NewStyleThumb)
            {
                styleNeedle2 = NewStyleNeedle2;
                styleThumb = NewStyleThumb;
                Invalidate();
            }
        }
        /// <summary>
        /// Leaving the control resets every part to Normal, which also ends any drag in progress.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (styleNeedle1 !=
                System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal ||
                styleNeedle2 !=
                System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal ||
                styleThumb !=
                System.Windows.Forms.VisualStyles.ScrollBarState.Normal)
            {
                styleNeedle1 = System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal;
                styleNeedle2 = System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal;
                styleThumb = System.Windows.Forms.VisualStyles.ScrollBarState.Normal;
                Invalidate();
            }
        }
        /// <summary>
        /// Hit tests needle 1, then needle 2, then the thumb, so needle 1 wins where they overlap.
        /// Only the thumb case records offsetThumb for OnMouseMove.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (rectNeedle1.OffsetY(TickLabelHeight).Contains(e.Location))
            {
                styleNeedle1 =
                    System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed;
                ItemFocused = ItemType.Needle1;
            }
            else if (rectNeedle2.OffsetY(TickLabelHeight).Contains(e.Location))
            {
                styleNeedle2 =
                    System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed;
                ItemFocused = ItemType.Needle2;
            }
            else if (rectThumb.OffsetY(TickLabelHeight).Contains(e.Location))
            {
                styleThumb =
                    System.Windows.Forms.VisualStyles.ScrollBarState.Pressed;
                offsetThumb = e.Location.X - rectThumb.X;
                ItemFocused = ItemType.Thumb;
            }
            else
            {
                ItemFocused = ItemType.None;
            }
            Invalidate();
        }
        /// <summary>
        /// Restarting a running timer on release makes the Delayed event come a full second after
        /// the drag ends, not after the last value change.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (tmrValueChanged.Enabled)
            {
                tmrValueChanged.Stop();
                tmrValueChanged.Start();
            }
            if (styleNeedle1 !=
                System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal ||
                styleNeedle2 !=
                System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal ||
                styleThumb !=
                System.Windows.Forms.VisualStyles.ScrollBarState.Normal)
            {
                styleNeedle1 = System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal;
                styleNeedle2 = System.Windows.Forms.VisualStyles.TrackBarThumbState.Normal;
                styleThumb = System.Windows.Forms.VisualStyles.ScrollBarState.Normal;
                Invalidate();
            }
            base.OnMouseUp(e);
        }
        /// <summary>
        /// Claiming Tab as an input key sends it to OnKeyDown to cycle parts instead of moving
        /// focus to the next control.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
                return true;
            else
                return base.IsInputKey(keyData);
        }
        protected override void OnNotifyMessage(Message m)
        {
            base.OnNotifyMessage(m);
        }
        /// <summary>
        /// Clamps only when the range is non-empty. Writing the clamped value back through Value1
        /// re-enters this method, so a clamped assignment raises ValueChanged twice, both times
        /// carrying the clamped value.
        /// </summary>
        protected void OnValueChanged1()
        {
            if (Maximum > Minimum)
            {
                if (Value1 >= Value2) Value1 = Value2 - 1;
                if (Value1 < Minimum) Value1 = Minimum;
            }
            UpdateValueRects();
            OnValueChanged(new ValueChangedEventArgs(ItemType.Needle1, Value1, Value2));
        }

        /// <summary>
        /// Mirror of OnValueChanged1 for the upper needle: Value2 is kept at least Value1 + 1 and
        /// at most Maximum.
        /// </summary>
        protected void OnValueChanged2()
        {
            if (Maximum > Minimum)
            {
                if (Value2 <= Value1) Value2 = Value1 + 1;
                if (Value2 > Maximum) Value2 = Maximum;
            }
            UpdateValueRects();
            OnValueChanged(
                new ValueChangedEventArgs(ItemType.Needle2, Value1, Value2));
        }
        /// <summary>
        /// Raises the Delayed event and stops only once no part is pressed; while a drag continues,
        /// the timer keeps ticking each second and checks again.
        /// </summary>
        void tmrValueChanged_Tick(object sender, EventArgs e)
        {
            if (styleNeedle1 !=
                System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed &&
                styleNeedle2 !=
                System.Windows.Forms.VisualStyles.TrackBarThumbState.Pressed &&
                styleThumb != System.Windows.Forms.VisualStyles.ScrollBarState.Pressed)
            {
                tmrValueChanged.Stop();
                OnValueChanged(
                    new ValueChangedEventArgs(ItemType.Delayed, Value1, Value2));
            }
        }
        /// <summary>
        /// Maps a value linearly onto the width minus a 13 px margin on each side; e.g. Width 226,
        /// range 0..100 and value 50 give 13 + 200*50/100 = 113.
        /// </summary>
        private int ValueToX(int Value)
        {
            return 13 + (int)((double)(Width - 26) * (double)(Value - Minimum) /
                (Maximum - Minimum));
        }
        /// <summary>
        /// Inverse of ValueToX, rounded to the nearest value by adding 0.5 before truncating; with
        /// the same sizes, x 113 gives 50 and x 114 gives 50.5 + 0.5 = 51.
        /// </summary>
        private int XToValue(int X)
        {
            return (int)((double)(X - 13) * (double)(Maximum - Minimum) /
                (Width - 26) + 0.5) + Minimum;
        }
        /// <summary>
        /// Needles are centred on their value's x; with a needle width of 11, a rectangle starts 5
        /// px to the left. The thumb runs between the two needle x positions at y 30 and is 14 px
        /// high, and Invalidate makes every value change repaint.
        /// </summary>
        private void UpdateValueRects()
        {
            int NewX1 = ValueToX(Value1);
            int NewX2 = ValueToX(Value2);
            rectNeedle1 = new Rectangle(
                NewX1 - (sizeNeedle.Width - 1) / 2,
                10, sizeNeedle.Width, sizeNeedle.Height);
            rectNeedle2 = new Rectangle(
                NewX2 - (sizeNeedle.Width - 1) / 2,
                10, sizeNeedle.Width, sizeNeedle.Height);
            rectThumb = new Rectangle(NewX1, 30, NewX2 - NewX1, 14);
            Invalidate();
        }
        /// <summary>
        /// Moves the focused part with the same clamps as mouse dragging: needle 1 stays within
        /// Minimum..Value2-1, needle 2 within Value1+1..Maximum, and the thumb shifts both values
        /// while keeping their gap. None and Delayed leave the values alone.
        /// </summary>
        private void ScrollCurrent(int Increment)
        {
            switch (ItemFocused)
            {
                case ItemType.Needle1:
                    int NewValue1 = Value1 + Increment;
                    if (NewValue1 >= Value2) NewValue1 = Value2 - 1;
                    if (NewValue1 < Minimum) NewValue1 = Minimum;
                    if (Value1 != NewValue1)
                        Value1 = NewValue1;
                    break;
                case ItemType.Needle2:
                    int NewValue2 = Value2 + Increment;
                    if (NewValue2 <= Value1) NewValue2 = Value1 + 1;
                    if (NewValue2 > Maximum) NewValue2 = Maximum;
                    if (Value2 != NewValue2)
                        Value2 = NewValue2;
                    break;
                case ItemType.Thumb:
                    int NewValue3 = Value1 + Increment;
                    int Increment2 = Value2 - Value1;
                    if (NewValue3 < Minimum) NewValue3 = Minimum;
                    if (NewValue3 > Maximum - Increment2) NewValue3 = Maximum - Increment2;
                    if (Value1 > NewValue3)
                    {
                        Value1 = NewValue3;
                        Value2 = NewValue3 + Increment2;
                    } else if (Value1 < NewValue3)
                    {
                        Value2 = NewValue3 + Increment2;
                        Value1 = NewValue3;
                    }
                    break;
            }
        }

    }
}
