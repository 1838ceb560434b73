/*
 * Download reply: status, errors, info and the downloaded records list.
 */
namespace Operator10Sync.Models.Responses
{
    public class Response_Download<T> : Records_Response<T>
    {

    }
}
