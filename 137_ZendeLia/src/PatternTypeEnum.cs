/*
 * Fill pattern kinds: solid, gradient or hatch, numbered 0 to 2.
 */
namespace ZendeLia
{
    public enum PatternTypeEnum
    {
        Solid = 0, Gradient = 1, Hatch = 2
    }
}
