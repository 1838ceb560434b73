/*
 * Sync settings from the API: last update time and facility ids to process.
 */
using System;
using System.Collections.Generic;

namespace Operator10Sync.Models.DTOs
{

    public class DTO_SyncMeta
    {
        public DateTime LastUpdated { get; set; }
        public List<int> FacilityIDs { get; set; } = new List<int>();
    }
}
