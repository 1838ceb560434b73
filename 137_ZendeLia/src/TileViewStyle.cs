/*
 * Tile view layouts, numbered 0 to 2: icon, list or detail.
 */
namespace ZendeLia
{
    public enum TileViewStyle
    {
        Icon = 0, List = 1, Detail = 2
    }
}
