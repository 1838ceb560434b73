/*
 * Labels for the document prompt options of data views, charts, reports and sampling.
 */
namespace ZendeLia
{
    public enum LoggedDocumentsOptionLabels
    {
        DocPromptDataView = 0,
        DocPromptChart = 1,
        DocPromptReport = 2,
        DocPromptSampling = 3
    }
}
