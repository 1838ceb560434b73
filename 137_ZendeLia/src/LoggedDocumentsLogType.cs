/*
 * Whether documents get logged: never, always, or after a prompt.
 */
namespace ZendeLia
{
    public enum LoggedDocumentsLogType
    {
        Never = 0, Always = 1, Prompt = 2
    }
}
