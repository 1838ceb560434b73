/*
 * Two icon sizes: Small is 0 and Large is 1.
 */
namespace ZendeLia
{
    public enum IconSize
    {
        Small = 0, Large = 1    
    }
}
