/*
 * Contract for dialogs that load from a report map, save back to it and track unsaved changes.
 */
namespace ZendeLia
{
    public interface IReportVerifyDialog
    {
        bool HasChanges { get; set; }
        void LoadFromReportMap();
        void SaveToReportMap();
    }
}
