/*
 * Posts JSON request bodies to the API and turns the replies into result objects without throwing.
 * Both methods set Basic authorization from the key on the shared HttpClient before each call and
 * post to the API base joined with the endpoint path. SendRecordsAsync only reports success or
 * failure in a Base_Payload, while FetchRecordsAsync deserializes the reply into a
 * Records_Response type whose Errors list callers check to decide success. Any exception, from the
 * network or from parsing, becomes an error message.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Operator10Sync.Models.Bases;
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Services
{
    public class Service_HTTP
    {
        private readonly HttpClient _httpClient;
        private readonly string _apiBase;
        private readonly string _apiKey;

        public Service_HTTP(HttpClient httpClient, string apiBase, string apiKey)
        {
            _httpClient = httpClient;
            _apiBase = apiBase;
            _apiKey = apiKey;
        }

        public async Task<Base_Payload> SendRecordsAsync<T>(T req, string endpoint)
        {
            // The header is set on the client's defaults, so it applies to every later request
            // made through this HttpClient; the key is UTF-8 encoded and then Base64 encoded as
            // is.
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(_apiKey)));

            var payload = new Base_Payload();
            try
            {
                // Serialize the request into JSON and fire the request
                var jsonContent = new StringContent(
                    JsonConvert.SerializeObject(req),
                    Encoding.UTF8,
                    "application/json");


                HttpResponseMessage response = await _httpClient.PostAsync(_apiBase + endpoint, jsonContent);

                if (response.IsSuccessStatusCode)
                {
                    payload.Success = true;
                }
                else
                {
                    // A failed reply body is read twice: once verbatim into this message, then
                    // parsed as a Base_Response so its Errors are added too; a body that cannot be
                    // read as a Base_Response lands in the catch block, which adds the exception
                    // text as well.
                    payload.AddErrorMessage($"API returned {response.StatusCode}: {await response.Content.ReadAsStringAsync()}");
                    Base_Response res = JsonConvert.DeserializeObject<Base_Response>(await response.Content.ReadAsStringAsync());

                    payload.AddErrorMessages(res.Errors);
                    payload.Success = false;
                }
            }
            catch (Exception e)
            {
                payload.AddErrorMessage("Error sending records to API: " + e.ToString());
                payload.Success = false;
            }
            return payload;
        }

        public async Task<TResponse> FetchRecordsAsync<TRequest, TResponse, TRecord>(TRequest request, string endpoint)
            where TResponse : Records_Response<TRecord>, new()
        {
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(_apiKey)));

            // 1. Create your generic response object
            TResponse resObj = new TResponse();

            try
            {
                // 2. Serialize the typed request object
                var jsonContent = new StringContent(
                    JsonConvert.SerializeObject(request),
                    Encoding.UTF8,
                    "application/json");

                // 3. Execute API POST
                HttpResponseMessage response = await _httpClient.PostAsync(_apiBase + endpoint, jsonContent);

                // 4. Read raw response content FIRST
                string responseContent = await response.Content.ReadAsStringAsync();

                // 5. Check Status & Deserialize
                if (!response.IsSuccessStatusCode)
                {
                    // On a non-success status the reply is not parsed, so the returned object has
                    // no records and StatusCode stays 0.
                    resObj.Errors.Add($"API returned {response.StatusCode}: {responseContent}");
                    return resObj;
                }

                TResponse result = JsonConvert.DeserializeObject<TResponse>(responseContent);
                if (result != null)
                    result.StatusCode = (int)response.StatusCode;


                // If the body deserializes to null, the empty default object is returned with no
                // errors, which callers treat as success with zero records.
                return result ?? resObj;
            }
            catch (Exception ex)
            {
                resObj.Errors.Add("Error sending records to API: " + ex.ToString());
                return resObj;
            }
        }
    }
}
