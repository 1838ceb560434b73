namespace ZendeLia
{
    /// <summary>
    /// Raised with SubItemEndEditingEventArgs when editing of a sub-item ends.
    /// </summary>
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    /// <summary>
    /// The sub-item whose edit ends, the text the editor shows for it, and Cancel to keep the old text.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        public string DisplayText { get; set; }
        public bool Cancel { get; set; }

        public SubItemEndEditingEventArgs(System.Windows.Forms.ListViewItem item, int subItem, string display, bool cancel) : base(item, subItem)
        {
            DisplayText = display;
            Cancel = cancel;
        }
    }
}
