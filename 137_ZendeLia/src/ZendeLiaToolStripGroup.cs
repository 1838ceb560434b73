/*
 * Hosts a second ToolStrip inside a tool strip item, so a group of buttons can sit within an outer
 * strip. The constructor creates the inner strip with its grip hidden, and Items exposes that
 * strip's collection for adding buttons. Handlers hooked when the control is subscribed keep the
 * host's height tied to the height of the strip returned by GetToolStrip. They also pin the inner
 * strip to the top edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZendeLia
{
    public class ZendeLiaToolStripGroup : ToolStripControlHost
    {
        public ZendeLiaToolStripGroup() : base(new ToolStrip())
        {
            Control.GripStyle = ToolStripGripStyle.Hidden;
        }

        /// <summary>
        /// Hides the base Control property and returns it typed as ToolStrip. The constructor
        /// always wraps a ToolStrip.
        /// </summary>
        public new ToolStrip Control
        {
            get
            {
                return base.Control as ToolStrip;
            }
        }

        public ToolStripItemCollection Items
        {
            get
            {
                return Control.Items;
            }
        }

        protected override void OnSubscribeControlEvents(Control c)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(c);

            // The direct cast depends on the hosted control being the ToolStrip created in the
            // constructor. Any other control type would throw InvalidCastException.
            ToolStrip ml = (ToolStrip)c;

            // Add the event.
            ml.Resize += new EventHandler(Control_Resize);
            ml.LocationChanged += new EventHandler(Control_LocationChanged);
            // Layout is hooked as well, so the height is refreshed whenever the inner strip lays
            // out its items.
            ml.Layout += new LayoutEventHandler(ZendeLiaToolStripGroup_Layout);

        }

        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Call the base method so the basic events are unsubscribed.
            base.OnUnsubscribeControlEvents(c);

            ToolStrip ml = (ToolStrip)c;

            // Remove the event.
            ml.Resize -= new EventHandler(Control_Resize);
            ml.LocationChanged -= new EventHandler(Control_LocationChanged);
        }

        private void ZendeLiaToolStripGroup_Layout(object sender, LayoutEventArgs e)
        {
            ToolStrip t = this.GetToolStrip();
            // Layout adds one pixel, while Control_Resize uses the plain height, so whichever of
            // the two events runs last decides the final height.
            if (t!= null) this.Height = t.Height + 1; // + border height
        }

        private void Control_Resize(object sender, EventArgs e)
        {
            ToolStrip t = this.GetToolStrip();
            if (t != null) this.Height = t.Height;
        }

        void Control_LocationChanged(object sender, EventArgs e)
        {
            // X is kept and Y is forced to 0, so after any move the inner strip stays aligned with
            // the host's top edge.
            Control.Location = new Point(Control.Location.X, 0);
        }
    }
}
