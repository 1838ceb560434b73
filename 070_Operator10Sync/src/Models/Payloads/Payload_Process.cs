using Operator10Sync.Models.DTOs;
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Payloads
{
    /// <summary>
    /// The Process Result with payload.
    /// </summary>
    public class Payload_Process : Base_Payload
    {

    }
}
