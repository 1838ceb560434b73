/*
 * Finds the innermost focused control by following ActiveControl links downward from a starting
 * container.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class ContainerControlEx
    {
        public static Control ControlWithFocus(this ContainerControl theControl)
        {
            Control ctlIterator = theControl;
            Control ctlActive = null;
            // Descends one nesting level per pass and stops when a level has no active control or
            // reports itself as active, which would otherwise repeat the same step forever.
            while (ctlIterator is ContainerControl)
            {
                ctlActive = ((ContainerControl)ctlIterator).ActiveControl;
                if (ctlActive == null || ctlIterator.Equals(ctlActive))
                    break;

                ctlIterator = ctlActive;
            }

            while (ctlIterator is SplitContainer)
            {
                ctlActive = ((SplitContainer)ctlIterator).ActiveControl;
                if (ctlActive == null || ctlIterator.Equals(ctlActive))
                    break;

                ctlIterator = ctlActive;
            }

            // Returns the deepest control reached; this is the container itself when it has no
            // active control.
            return ctlIterator;
        }
    }
}
