/*
 * Operator log entry downloaded from the API per facility and handed to the local data service's
 * InsertLogs.
 */
using System;

namespace Operator10Sync.Models.DTOs
{
    public class DTO_OperatorLogRecord
    {
        public long ID { get; set; }
        public string FacDir { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public DateTime LogDateTime { get; set; }
        public string NoteText { get; set; } = string.Empty;
        public bool Appended { get; set; }
    }
}
