/*
 * Result payload carrying one typed value, such as the sync metadata.
 */
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Payloads
{
    public class Payload_Value<T> : Base_Payload
    {
        public T Value { get; set; }
    }
}
