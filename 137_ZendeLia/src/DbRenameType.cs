namespace ZendeLia
{
    /// <summary>
    /// What the Rename page of frmDbUtilities renames; the values are the indexes of its combo
    /// box items, in the order they are added.
    /// </summary>
    public enum DbRenameType
    {
        Loc,
        LP,
        FacName,
        FacDir,
        Formula,
        Industry
    }
}
