using System.Windows.Forms;

namespace ZendeLia
{
    public static class ContainerControlEx
    {
        /// <summary>
        /// Follows ActiveControl down to the innermost active control; returns theControl itself
        /// when nothing is active.
        /// </summary>
        public static Control ControlWithFocus(this ContainerControl theControl)
        {
            // If there is an active control, it is not a container and it is focused
            // we will iterate to its sub controls, if any
            Control activeControl = theControl;
            Control activeSubControl = null;
            while (true)
            {
                // The Equals check stops a container that reports itself as active from looping
                // forever.
                while (activeControl is ContainerControl && (activeSubControl = ((ContainerControl)activeControl).ActiveControl) != null && !activeControl.Equals(activeSubControl))
                {
                    activeControl = activeSubControl;
                }
                // In case there is a SplitContainer somewhere, let's handle that too!
                if (activeControl is SplitContainer && (activeSubControl = ((SplitContainer)activeControl).ActiveControl) != null && !activeControl.Equals(activeSubControl))
                {
                    activeControl = activeSubControl;
                    // Restart the descent inside the newly reached control.
                    continue;
                }
                return activeControl;
            }
        }
    }
}
