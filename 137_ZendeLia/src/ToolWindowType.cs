/*
 * Tool window kinds; Undefined is -1, so the default value 0 means ColorSelector.
 */
namespace ZendeLia
{
    public enum ToolWindowType
    {
        Undefined = -1,
        ColorSelector = 0,
        BorderSelector = 1,
        LineSelector = 2,
        PatternSelector = 3,
        PositionSelector = 4,
        SymbolSelector = 5
    }
}
