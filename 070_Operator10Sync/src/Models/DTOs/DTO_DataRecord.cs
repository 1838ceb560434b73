/*
 * Data value row downloaded from the API for one facility and passed to the local data service's
 * UpsertData.
 */
using System;

namespace Operator10Sync.Models.DTOs
{
    public class DTO_DataRecord
    {
        public long ID { get; set; }
        public DateTime DateTime { get; set; }
        public DateTime? EntryDateTime { get; set; }
        public string FacDir { get; set; } = string.Empty;
        public string LocName { get; set; } = string.Empty;
        public string ParName { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        public string Note { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, yet it starts at 0 rather than null and is null only when assigned so.
        /// </summary>
        public long? LP_ID { get; set; } = 0;

        public string DateTimeString { get; set; } = string.Empty;
    }
}
