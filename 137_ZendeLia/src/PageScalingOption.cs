/*
 * Page scaling: a percentage, fit the whole page, or fit the page width.
 */
namespace ZendeLia
{
    public enum PageScalingOption
    {
        Percentage = 0,
        FitToPage = 1,
        FitToPageWidth = 2
    }
}
