/*
 * Download request body naming the one facility whose records are wanted.
 */
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Models.Requests
{
    public class Request_Download : Base_Request
    {
        public int FacilityID { get; set; }
    }
}
