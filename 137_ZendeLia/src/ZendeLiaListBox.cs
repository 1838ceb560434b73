using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The ZendeLia flavor for listboxes.
    /// </summary>
    public class ZendeLiaListBox : ListBox
    {
        /// <summary>
        /// The parent.
        /// </summary>
        private Control _Parent;
        
        /// <summary>
        /// The location of the parent.
        /// </summary>
        private Point ParentLocation;

        /// <summary>
        /// Indicates initialization status.
        /// </summary>
        private bool Initialized;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">the control that owns the listbox</param>
        public ZendeLiaListBox(Control parent)
        {
            // Set the parent.
            _Parent = parent;

            // Flag as initialized.
            this.Initialized = true;

            //  You must call the SetTopLevel method before you call its Show method.
            this.SetTopLevel(true);

            // Subscribe to the parent's LocationChanged event.
            _Parent.LocationChanged += new EventHandler(this.parent_LocationChanged);

            // Cache the ParentLocation.
            this.ParentLocation = _Parent.Location;
        }

        /// <summary>
        /// Gets and sets the parent associated with this control.
        /// </summary>
        public Control Parent
        {
            // This hides Control.Parent with new semantics: it is the owner followed for moves,
            // not the window parent in the control tree.
            get => _Parent;
            set
            {
                // Unsubscribe from the parent's LocationChanged event.
                _Parent.LocationChanged -= new EventHandler(this.parent_LocationChanged);

                // Set the parent.
                _Parent = value;

                // Subscribe to the new parent's LocationChanged event.
                _Parent.LocationChanged += new EventHandler(this.parent_LocationChanged);

                // Cache the ParentLocation.
                this.ParentLocation = _Parent.Location;
            }
        }

        /// <summary>
        /// Gets or sets the location within the parent client area.
        /// </summary>
        public System.Drawing.Point Location
        {
            // Reads return coordinates relative to the owner's client area, even though
            // base.Location is kept in screen coordinates for this popup.
            get => _Parent.PointToClient(base.Location);
            set
            {
                // Set the location within the parent's client area.
                System.Drawing.Point point = _Parent.PointToScreen(System.Drawing.Point.Empty);
                // The owner's client origin in screen coordinates plus the offset gives a screen
                // point. An origin of (100,200) with value (10,20) gives (110,220).
                point.Offset(value);
                base.Location = point;
            }
        }

        /// <summary>
        /// Try to fit the control into the screen rectanle containing the parent's client area.
        /// </summary>
        public void FitIntoScreenRectangle()
        {
            // Fits within the working area of the screen showing the owner, which excludes the
            // taskbar.
            this.FitIntoScreenRectangle(Screen.GetWorkingArea(_Parent));
        }

        /// <summary>
        /// Try to fit the control into the screen rectangle.
        /// </summary>
        /// <param name="rectangle">the rectangle defining the working area</param>
        /// <exception cref="ArgumentException">the rectangle is empty</exception>
        public void FitIntoScreenRectangle(Rectangle rectangle)
        {
            // Throw an exception.
            if (rectangle.IsEmpty)
            {
                // An empty rectangle would leave nothing to fit into, so it is rejected before any
                // bounds change.
                throw new System.ArgumentException();
            }

            // Fit the popup combobox into the rectangle.
            System.Drawing.Rectangle bounds = RectangleEx.FitIntoRectangle(new System.Drawing.Rectangle(base.Location, this.Size), rectangle);

            // Apply the new bounds.
            base.Location = bounds.Location;
            // Location is written through base, in screen coordinates, to bypass the
            // owner-relative Location setter above.
            this.Size = bounds.Size;
        }

        /// <summary>
        /// Gets the default size if we're initialized or nothing otherwise.
        /// </summary>
        protected override Size DefaultSize => this.Initialized ? base.DefaultSize : System.Drawing.Size.Empty;

        /// <summary>
        /// Size management use if we're initialized.
        /// </summary>
        /// <param name="x">the new x-coordinate</param>
        /// <param name="y">the new y-coordinate</param>
        /// <param name="width">the new width</param>
        /// <param name="height">the new height</param>
        /// <param name="specified">the bounds of the control</param>
        protected override void SetBoundsCore(int x, int y, int width, int height,
            System.Windows.Forms.BoundsSpecified specified)
        {
            // Call the base method only if we're up and running.
            if (this.Initialized) base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>
        /// Gets the create parameters used in instatiating this control.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Reading this property requires unmanaged code permission from the immediate caller.
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Get the base class's createparams.
                CreateParams cp = base.CreateParams;

                // If a parent is set and we're passed the designmode check,
                // then create the control correctly and set the parent to
                // the parent's window handle.
                if (_Parent != null && !this.DesignMode)
                {
                    // Keep the low word and apply WS_POPUP | WS_VISIBLE.
                    cp.Style = unchecked((int)((cp.Style & 0xFFFFL) | 0x90000000L));
                    // The window is created as a popup at the owner's client origin, using the
                    // base default size. The subclass DefaultSize is not used because it returns
                    // empty until Initialized is set.
                    cp.Parent = _Parent.Handle;
                    Point p = _Parent.PointToScreen(Point.Empty);
                    cp.X = p.X;
                    cp.Y = p.Y;
                    cp.Width = base.DefaultSize.Width;
                    cp.Height = base.DefaultSize.Height;
                }

                // Return the modified cp.
                return cp;
            }
        }

        /// <summary>
        /// Handler for the parent's LocationChanged event.
        /// </summary>
        /// <param name="sender">the parent control</param>
        /// <param name="e">event arguments</param>
        private void parent_LocationChanged(object sender, EventArgs e)
        {
            // When the parent changes location, change the control accordingly
            // so that it stays in the same place relative to the parent.
            base.Location = new Point(this.Left + _Parent.Left - this.ParentLocation.X, 
                this.Top + _Parent.Top - this.ParentLocation.Y);
            // The cached location must be updated after every move. Otherwise the next move's
            // delta would be measured from a stale point and the popup would drift.
            this.ParentLocation = _Parent.Location;
        }
    }
}
