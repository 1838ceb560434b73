/*
 * Upload request body carrying a list of records; the constructor makes the list empty rather than
 * null.
 */
using System.Collections.Generic;
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Requests
{
    public class Request_Upload<T> : Base_Request
    {
        public List<T> Records { get; set; }

        public Request_Upload()
        {
            Records = new List<T>();
        }
    }
}
