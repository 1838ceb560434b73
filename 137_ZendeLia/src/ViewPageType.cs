/*
 * View page kinds, numbered 0 to 2: container, overview or calendar.
 */
namespace ZendeLia
{
    public enum ViewPageType
    {
        Container = 0, Overview = 1, Calendar = 2
    }
}
