using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Requests
{
    /// <summary>
    /// The Request Meta model.
    /// </summary>
    /// <seealso cref="Base_Request" />
    public class Request_Meta : Base_Request { }
}
