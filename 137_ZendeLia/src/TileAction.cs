using System;

namespace ZendeLia
{
    /// <summary>
    /// Flags lets Print and Export combine, so Print | Export equals 3 and None means no action.
    /// </summary>
    [Flags()]
    /// <summary>
    /// This Flag enum is used to indicate the action that will be performed
    /// when rendering a report for output. This is meant to limit the rendering of
    /// a report based on security and usage. It is meant to stop reallocations of memory
    /// when the rendered report does not match the output.
    /// </summary>
    public enum TileAction
    {
        None = 0, Print = 1, Export = 2
    }
}
