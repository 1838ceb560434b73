namespace ZendeLia
{
    /// <summary>
    /// Raised with SubItemEndEditingEventArgs when editing of a sub-item ends.
    /// </summary>
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
}
