/*
 * Failure report body: the run's previous LastUpdated time and the time to revert to.
 */
using System;
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Requests
{
    public class Request_Failure : Base_Request
    {
        public DateTime LastContacted { get; set; }
        public DateTime RevertTo { get; set; }
    }
}
