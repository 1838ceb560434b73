/*
 * Runs one facility's sync through Service_Syncing in a fixed order: upload LPs, upload alpha
 * codes, download data, download logs. StartAsync copies the result of RunAsync into a new
 * payload, keeping Success, the revert time and messages. Every step runs even after an earlier
 * one fails, and the messages of all four are kept in that order.
 */
using System.Threading.Tasks;
using Operator10Sync.Models.Payloads;
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Services
{
    public class Service_Worker : Base_Service
    {
        private readonly Service_Syncing _sync;

        public Service_Worker(Service_Syncing sync)
        {
            _sync = sync;
        }

        public async Task<Payload_Process> StartAsync(System.DateTime LastContacted, int facID)
        {
            Payload_Process payload = new Payload_Process();

            Payload_Process runPayload = await RunAsync(LastContacted, facID);
            payload.Success = runPayload.Success;
            payload.RevertToDateTime = runPayload.RevertToDateTime;
            payload.AddMessages(runPayload.Messages);

            return payload;
        }

        private async Task<Payload_Process> RunAsync(System.DateTime LastContacted, int facID)
        {
            Payload_Process payload = new Payload_Process();
            // Success starts true and is only ever cleared, so one failing step makes the whole
            // facility fail.
            payload.Success = true;

            Payload_Records<Models.DTOs.DTO_LPRecord> lps = await _sync.UploadLPs(LastContacted, facID);
            payload.AddMessages(lps.Messages);
            if (!lps.Success)
            {
                payload.Success = false;
            }

            Payload_Records<Models.DTOs.DTO_AlphaCodeRecord> alpha = await _sync.UploadAlphaCodes(LastContacted);
            payload.AddMessages(alpha.Messages);
            if (!alpha.Success)
            {
                payload.Success = false;
            }

            Payload_Records<Models.DTOs.DTO_DataRecord> data = await _sync.DownloadData(facID);
            payload.AddMessages(data.Messages);
            if (!data.Success)
            {
                payload.Success = false;
                // Only a failed data download sets the revert time; failures in the other steps
                // leave it null.
                payload.RevertToDateTime = data.RevertToDateTime;
            }

            Payload_Records<Models.DTOs.DTO_OperatorLogRecord> logs = await _sync.DownloadLogs(facID);
            payload.AddMessages(logs.Messages);
            if (!logs.Success)
            {
                payload.Success = false;
            }

            return payload;
        }

    }
}
