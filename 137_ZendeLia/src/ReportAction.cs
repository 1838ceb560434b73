/*
 * What to do with a report: nothing, print it or export it.
 */
namespace ZendeLia
{
    public enum ReportAction
    {
        None = 0, Print = 1, Export = 2
    }

}
