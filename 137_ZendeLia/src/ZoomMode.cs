/*
 * Internal zoom modes, numbered implicitly from 0 to 4 in declared order.
 */
namespace ZendeLia
{
    enum ZoomMode
    {
        ActualSize, FullPage, PageWidth, TwoPages, Custom
    }
}
