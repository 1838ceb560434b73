using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>Carries the tool menu a dashboard container shows when its tool button is clicked.</summary>
    public class ContainerMenuArgs : EventArgs
    {
        public ContainerMenuArgs(ContextMenu Menu)
        {
            this.Menu = Menu;
        }

        public ContextMenu Menu { get; private set; }
    }
}
