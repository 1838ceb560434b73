/*
 * Kinds of message a payload can carry: errors and information.
 */
namespace Operator10Sync.Models.Responses
{
    public enum PayloadMessageType
    {
        ERROR,
        INFO
    }
}
