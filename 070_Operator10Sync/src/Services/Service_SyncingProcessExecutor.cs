/*
 * Drives a whole sync run over the facilities the API lists for this account. ExecuteAsync first
 * asks the API for sync metadata, then for each listed facility that exists in the local Facility
 * table builds a fresh data service, HTTP service, sync service and worker and runs the four sync
 * steps, merging their messages. Success and the earliest revert time are folded across
 * facilities, and when the run fails ReportFailure tells the API which time to revert to.
 * GetSyncMeta and ReportFailure post directly with the executor's own HttpClient, while the
 * facility steps go through Service_HTTP.
 */
using System;
using System.Collections.Generic;
using Operator10Sync.Models.Config;
using Operator10Sync.Models.Payloads;
using Operator10Sync.Models.Requests;
using Operator10Sync.Models.DTOs;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Operator10Sync.Factories;
using Operator10Sync.Models.Responses;
using System.Net.Http.Headers;

namespace Operator10Sync.Services
{
    /// <summary>
    /// a console app process that runs our sync jobs on a listing of facilities
    /// </summary>
    public class Service_SyncingProcessExecutor : Base_Service
    {
        private readonly SyncConfig _config;
        
        /// <summary>
        /// Used only by GetSyncMeta and ReportFailure; each sets its Basic authorization default
        /// header right before posting.
        /// </summary>
        private readonly HttpClient _httpClient;

        private DTO_SyncMeta _syncMeta;

        private string ENDPOINT_SyncMeta = "/sync/meta";
        private string ENDPOINT_Failure = "/report/failure";

        /// <summary>
        /// Initializes a new instance of the <see cref="Service_SyncingProcessExecutor"/> class.
        /// </summary>
        /// <param name="config">The config.</param>
        public Service_SyncingProcessExecutor(SyncConfig config)
        {
            _config = config;

            _httpClient = new HttpClient();
        }

        /// <summary>
        /// Executes the this instance.
        /// </summary>
        /// <returns>
        ///   <br />
        /// </returns>
        public async Task<Payload_Process> ExecuteAsync()
        {
            Payload_Process payload = new Payload_Process();

            payload.AddInfoMessage("Sync Process has begun.");

            // Without metadata there is no facility list or LastUpdated time, so the run stops
            // before any facility work and no failure is reported to the API.
            Payload_Value<DTO_SyncMeta> metaPayload = await GetSyncMeta();
            payload.AddMessages(metaPayload.Messages);
            if (!metaPayload.Success)
            {
                payload.Success = false;
                return payload;
            }

            bool anyFailed = false;
            foreach (int facID in metaPayload.Value.FacilityIDs)
            {
                // The check uses the configured server and database, so an id the API lists but
                // the local database lacks, or a connection that fails to open, is skipped with an
                // info message.
                if (!FacilityExists(facID))
                {
                    payload.AddInfoMessage($"No Facility Exists for ID: {facID}. No Data will be processed for this id.");
                    continue;
                }

                payload.AddInfoMessage($"Processing Data for Facility ID: {facID}");

                // Each facility gets its own data service and a new HttpClient; the configured
                // database name is passed where the sync service expects its authorization factor.
                Service_DataAccess_SQL localDataAccess = new Service_DataAccess_SQL(_config.ServerName, _config.DatabaseName, facID);
                Service_HTTP localHttpClient = new Service_HTTP(new HttpClient(), _config.APIBase, _config.APIKey);
                Service_Syncing syncservice = new Service_Syncing(localDataAccess, localHttpClient, _config.AccountNumber, _config.DatabaseName, _config.AppType);

                Service_Worker worker = new Service_Worker(syncservice);
                // The metadata's LastUpdated time is the LastContacted value given to every
                // facility's upload steps.
                Payload_Process start = await worker.StartAsync(metaPayload.Value.LastUpdated, facID);

                // Success stays false once any processed facility fails. If every ID is skipped,
                // it stays false and a failure is reported.
                anyFailed |= !start.Success;
                payload.Success = !anyFailed;
                // Keeps the earliest revert time among failed facilities. Example: facility A
                // fails with T2, which is taken since none is set; facility B fails with earlier
                // T1, so T1 replaces it; facility C fails with no time, and the lifted comparison
                // with null is false, so T1 stays. If the first failure has no time, the value
                // stays null until a later failure supplies one.
                if (!start.Success && (payload.RevertToDateTime == null || start.RevertToDateTime < payload.RevertToDateTime))
                    payload.RevertToDateTime = start.RevertToDateTime;
                payload.AddMessages(start.Messages);
            }

            if (!payload.Success)
            {
                // payload.RevertToDateTime holds the earliest revert point of the failed facilities,
                // or null, in which case the fallback date is used.
                Base_Payload rPayload = await ReportFailure(metaPayload.Value.LastUpdated, payload.RevertToDateTime);
                // The report's own messages are added, but its outcome does not change Success,
                // which stays false.
                payload.Messages.AddRange(rPayload.Messages);
                return payload;
            }
            return payload;
        }

        private async Task<Payload_Value<DTO_SyncMeta>> GetSyncMeta()
        {
            Payload_Value<DTO_SyncMeta> payload = new Payload_Value<DTO_SyncMeta>();

            // The database name is sent as the authorization factor, as in the per-facility
            // requests.
            Request_Meta req = new Request_Meta()
            {
                AccountNumber = _config.AccountNumber,
                AuthorizationFactor = _config.DatabaseName,
                AppType = _config.AppType
            };

            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(_config.APIKey)));

            try
            {
                // Serialize the request into JSON and fire the request
                var jsonContent = new StringContent(
                    Newtonsoft.Json.JsonConvert.SerializeObject(req),
                    Encoding.UTF8,
                    "application/json");


                HttpResponseMessage response = await _httpClient.PostAsync(_config.APIBase + ENDPOINT_SyncMeta, jsonContent);

                // 4. Read raw response content FIRST
                string responseContent = await response.Content.ReadAsStringAsync();

                // 5. Check Status & Deserialize
                if (!response.IsSuccessStatusCode)
                {
                    payload.Success = false;
                    payload.AddErrorMessage($"API returned {response.StatusCode}: {responseContent}");
                    return payload;
                }

                // A body that cannot be parsed, or parses to null, ends in the catch block with
                // the exception text as the error.
                Response_Meta result = Newtonsoft.Json.JsonConvert.DeserializeObject<Response_Meta>(responseContent);
                result.StatusCode = (int)response.StatusCode;

                if (result.Record == null)
                {
                    payload.Success = false;
                    payload.AddErrorMessage("Sync Meta cannot be null");

                    return payload;
                }
                _syncMeta = result.Record;

                // An empty facility list counts as failure, so ExecuteAsync stops before the
                // facility loop.
                if (_syncMeta?.FacilityIDs.Count > 0)
                {
                    payload.Success = true;
                    payload.Value = result.Record;
                    return payload;
                }

                payload.Success = false;
                payload.AddErrorMessage("No facility ids were found for this AccountNumber/AuthorizationFactor combo.");

            }
            catch (Exception ex)
            {
                payload.Success = false;
                payload.AddErrorMessage("Error sending request to API: " + ex.ToString());
            }
            return payload;
        }


        /// <summary>
        /// previousLastContaced is the metadata's LastUpdated; when no revert time was resolved, a
        /// fixed fallback date is sent instead.
        /// </summary>
        private async Task<Base_Payload> ReportFailure(DateTime previousLastContaced, DateTime? RevertToDateTime)
        {
            Base_Payload payload = new Base_Payload();
            // We will use the fallback value
            if (RevertToDateTime == null)
                payload.AddInfoMessage("RevertToDateTime could not be resolved. Using fallback.  All Data Records will have their downloaded state reset.");


            Request_Failure req = new Request_Failure()
            {
                AccountNumber = _config.AccountNumber,
                AuthorizationFactor = _config.DatabaseName,
                AppType = _config.AppType,
                LastContacted = previousLastContaced,
                RevertTo = RevertToDateTime != null ? RevertToDateTime.Value : new DateTime(2020, 1, 1)
            };

            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(_config.APIKey)));

            try
            {
                // Serialize the request into JSON and fire the request
                var jsonContent = new StringContent(
                    Newtonsoft.Json.JsonConvert.SerializeObject(req),
                    Encoding.UTF8,
                    "application/json");


                HttpResponseMessage response = await _httpClient.PostAsync(_config.APIBase + ENDPOINT_Failure, jsonContent);

                // 4. Read raw response content FIRST
                string responseContent = await response.Content.ReadAsStringAsync();

                // 5. Check Status
                if (!response.IsSuccessStatusCode)
                {
                    payload.Success = false;
                    payload.AddErrorMessage($"API returned {response.StatusCode}: {responseContent}");
                    return payload;
                }

                // Success here reflects only the HTTP status; the reply body is read but not
                // parsed.
                payload.Success = true;
                payload.AddInfoMessage("API successfully reverted the failed sync attempt.");
            }
            catch (Exception ex)
            {
                payload.Success = false;
                payload.AddErrorMessage("Error sending request to API: " + ex.ToString());
            }
            return payload;
        }

        /// <summary>
        /// Returns true only when the connector opens and the query for the facility's Directory
        /// yields a non-null value; a closed connection reads as a missing facility. The connector
        /// is disposed after the check.
        /// </summary>
        private bool FacilityExists(int id)
        {
            string sql = "SELECT Directory FROM Facility WHERE ID = @ID";

            bool value = false;

            using (ZendeLia.Sql connector = new ZendeLia.Sql(_config.ServerName, _config.DatabaseName))
            {
                if (connector != null && connector.ConnectionOpen)
                {
                    ZendeLia.SqlParams parameters = new ZendeLia.SqlParams();
                    parameters.Add(new ZendeLia.ZendeLiaSqlParam("@ID", id));

                    value = connector.ExecuteScalar(sql, parameters) != null;
                }
            }
            return value;
        }
    }
}
