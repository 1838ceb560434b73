/*
 * Result payload that also carries the list of records a sync step handled.
 */
using System.Collections.Generic;
using Operator10Sync.Models.DTOs;
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Payloads
{

    public class Payload_Records<T> : Base_Payload
    {
        public List<T> Records { get; set; } = new List<T>();
    }
}
