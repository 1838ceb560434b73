using Operator10Sync.Models.Bases;
using Operator10Sync.Models.DTOs;

namespace Operator10Sync.Models.Responses
{
    /// <summary>
    /// The Response Meta model.
    /// </summary>
    /// <seealso cref="Base_Response" />
    internal class Response_Meta : Base_Response
    {
        /// <summary>
        /// Gets or sets the record.
        /// </summary>
        public DTO_SyncMeta Record { get; set; }
    }
}
