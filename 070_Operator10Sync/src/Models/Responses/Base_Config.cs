/*
 * Settings shared by a sync run: the API base that endpoint paths are appended to, the key sent as
 * Basic authorization, the account and app type copied into request bodies, and the SQL server and
 * database names used for local access.
 */
using System.Collections.Generic;

namespace Operator10Sync.Models.Responses
{
    /// <summary>
    /// The Base Config model.
    /// </summary>
    public class Base_Config
    {
        public string AppType { get; set; } = string.Empty;
        public string APIBase { get; set; } = string.Empty;
        public string AccountNumber { get; set; } = string.Empty;
        public string ServerName { get; set; } = string.Empty;
        public string DatabaseName { get; set; } = string.Empty;
        public string APIKey { get; set; } = string.Empty;

        /// <summary>
        /// Gets the info.
        /// </summary>
        /// <returns>A <see cref="List{T}" />.</returns>
        public List<string> GetInfo()
        {
            // AppType is left out, and the key shows as four stars when set or blank when empty.
            return new List<string>
            {
                $"SyncConfig:APIBase {APIBase}",
                $"SyncConfig:ServerName {ServerName}",
                $"SyncConfig:AccountNumber {AccountNumber}",
                $"SyncConfig:Database Name {DatabaseName}",
                $"SyncConfig:APIKey {(string.IsNullOrEmpty(APIKey) ? string.Empty : "****")}",
            };
        }
    }
}
