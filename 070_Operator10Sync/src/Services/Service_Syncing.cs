/*
 * Runs the four per-facility sync steps, each pairing the local SQL data service with the HTTP
 * service. The two upload methods read records from the local data service, wrap them in a
 * Request_Upload with the account, authorization factor and app type, and post them; the two
 * download methods post a Request_Download for the facility and hand the returned records to the
 * data service to store. Each method returns a fresh payload that gathers messages from both sides
 * in order, and sets Success false as soon as one side fails, skipping the later side.
 */
using System;
using Operator10Sync.Models.Responses;
using Operator10Sync.Models.Requests;
using Operator10Sync.Models.Payloads;
using Operator10Sync.Models.DTOs;
using System.Threading.Tasks;

namespace Operator10Sync.Services
{
    /// <summary>
    /// The Syncing service.
    /// </summary>
    public class Service_Syncing
    {

        private readonly Service_DataAccess_SQL _data;
        private readonly Service_HTTP _http;

        /// <summary>
        /// These paths are appended to the API base by Service_HTTP; the upload paths go through
        /// SendRecordsAsync and the download paths through FetchRecordsAsync.
        /// </summary>
        private string ENDPOINT_UploadAlphaCodes = "/alpha/sync";
        private string ENDPOINT_UploadLPs = "/lp/upload";

        private string ENDPOINT_DownloadData = "/data/download";
        private string ENDPOINT_DownloadLogs = "/operatorlog/download";


        /// <summary>
        /// Copied into every request body; the executor passes the configured database name as
        /// authFactor.
        /// </summary>
        private readonly string _acctNumber = "";
        private readonly string _authFactor = "";
        private readonly string _appType = "";

        public Service_Syncing(Service_DataAccess_SQL data, Service_HTTP http, string acctNumber, string authFactor, string appType)
        {
            _data = data;
            _http = http;
            _acctNumber = acctNumber;
            _authFactor = authFactor;
            _appType = appType;
        }

        /// <summary>
        /// Unlike UploadLPs, the local fetch here takes no facility id, only LastContacted.
        /// </summary>
        public async Task<Payload_Records<DTO_AlphaCodeRecord>> UploadAlphaCodes(DateTime LastContacted)
        {
            Payload_Records<DTO_AlphaCodeRecord> payload = new Payload_Records<DTO_AlphaCodeRecord>();

            Payload_Records<DTO_AlphaCodeRecord> dataPayload = _data.FetchAlphaCodes(LastContacted);
            // Messages from the local fetch come first, so a failed run still shows what the data
            // service logged.
            payload.AddMessages(dataPayload.Messages);

            if (!dataPayload.Success)
            {
                payload.Success = false;
                return payload;
            }

            Request_Upload<DTO_AlphaCodeRecord> req = new Request_Upload<DTO_AlphaCodeRecord>()
            {
                AccountNumber = _acctNumber,
                AuthorizationFactor = _authFactor,
                Records = dataPayload.Records,
                AppType = _appType
            };

            // Upload success depends only on the HTTP status; the reply body is not read when the
            // status succeeds.
            Base_Payload httpPayload = await _http.SendRecordsAsync(req, ENDPOINT_UploadAlphaCodes);

            payload.AddMessages(httpPayload.Messages);

            if (!httpPayload.Success)
            {
                payload.Success = false;
                return payload;
            }

            payload.Success = true;
            // The same list that was uploaded is returned, so callers can see what was sent; on
            // either failure Records stays empty.
            payload.Records = dataPayload.Records;
            return payload;
        }

        public async Task<Payload_Records<DTO_LPRecord>> UploadLPs(DateTime LastContacted, int facID)
        {
            Payload_Records<DTO_LPRecord> payload = new Payload_Records<DTO_LPRecord>();

            Payload_Records<DTO_LPRecord> dataPayload = _data.FetchLPs(LastContacted, facID);
            payload.AddMessages(dataPayload.Messages);


            if (!dataPayload.Success)
            {
                payload.Success = false;
                return payload;
            }

            Request_Upload<DTO_LPRecord> req = new Request_Upload<DTO_LPRecord>()
            {
                AccountNumber = _acctNumber,
                AuthorizationFactor = _authFactor,
                Records = dataPayload.Records,
                AppType = _appType
            };

            Base_Payload httpPayload = await _http.SendRecordsAsync(req, ENDPOINT_UploadLPs);

            payload.AddMessages(httpPayload.Messages);

            if (!httpPayload.Success)
            {
                payload.Success = false;
                return payload;
            }

            payload.Success = true;
            payload.Records = dataPayload.Records;
            return payload;
        }

        public async Task<Payload_Records<DTO_DataRecord>> DownloadData(int facID)
        {
            Payload_Records<DTO_DataRecord> payload = new Payload_Records<DTO_DataRecord>();

            Request_Download req = new Request_Download()
            {
                AccountNumber = _acctNumber,
                AuthorizationFactor = _authFactor,
                FacilityID = facID,
                AppType = _appType
            };
            // The request, response and record types are spelled out because the response and
            // record types cannot be inferred from the arguments.
            Response_Download<DTO_DataRecord> res = await _http.FetchRecordsAsync<Request_Download, Response_Download<DTO_DataRecord>, DTO_DataRecord>(req, ENDPOINT_DownloadData);

            // Info strings are kept whether or not the reply has errors; any error means the
            // downloaded records are not stored.
            payload.AddInfoMessages(res.Info);
            if (res.Errors.Count > 0)
            {
                payload.Success = false;
                payload.AddErrorMessages(res.Errors);
            }
            else
            {
                // Only this step passes on RevertToDateTime, taken from the upsert result; the
                // worker and executor use it to choose the revert point reported after a failed
                // run.
                Base_Payload dataPayload = _data.UpsertData(res.Records);
                payload.Success = dataPayload.Success;
                payload.RevertToDateTime = dataPayload.RevertToDateTime;
                payload.AddMessages(dataPayload.Messages);
            }
            return payload;
        }

        public async Task<Payload_Records<DTO_OperatorLogRecord>> DownloadLogs(int facID)
        {
            Payload_Records<DTO_OperatorLogRecord> payload = new Payload_Records<DTO_OperatorLogRecord>();

            Request_Download req = new Request_Download()
            {
                AccountNumber = _acctNumber,
                AuthorizationFactor = _authFactor,
                FacilityID = facID,
                AppType = _appType
            };
            Response_Download<DTO_OperatorLogRecord> res = await _http.FetchRecordsAsync<Request_Download, Response_Download<DTO_OperatorLogRecord>, DTO_OperatorLogRecord>(req, ENDPOINT_DownloadLogs);

            payload.AddInfoMessages(res.Info);
            if (res.Errors.Count > 0)
            {
                payload.Success = false;
                payload.AddErrorMessages(res.Errors);
            }
            else
            {
                // Log storing reports only success and messages; no revert point is carried from
                // this step.
                Base_Payload dataPayload = _data.InsertLogs(res.Records);
                payload.Success = dataPayload.Success;
                payload.AddMessages(dataPayload.Messages);
            }
            return payload;
        }
    }
}
