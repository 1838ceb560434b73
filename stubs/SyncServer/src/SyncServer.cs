// Stand-in for the mobile sync web service that Operator10Sync (070) posts to: a small HttpListener server on
// 127.0.0.1 that answers the routes the client calls with the JSON shapes it reads. /sync/meta gives LastUpdated and
// the facility IDs; every POST body is kept under its path (Kept); "/x/download" answers with the Records of
// the bodies posted to "/x/upload" for the same FacilityID (the mobile side's entries), so what is uploaded is served
// back. A path in Refused answers 500 with an Errors list. Its address goes in the agent's config.xml
// (/ZendeLia/Operator10Agent/SyncSettings/APIBase). Run alone: SyncServer.exe <facility ID>... (ends on Enter).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyncServer
{
    public sealed class Server : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public DateTime LastUpdated { get; set; } = new DateTime(2020, 1, 1);
        public List<int> FacilityIDs { get; } = new List<int>();
        public Dictionary<string, List<JObject>> Kept { get; } = new Dictionary<string, List<JObject>>();
        public HashSet<string> Refused { get; } = new HashSet<string>();
        public string BaseAddress { get; }

        public Server(params int[] facilityIDs)
        {
            FacilityIDs.AddRange(facilityIDs);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            BaseAddress = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _listener.Prefixes.Add(BaseAddress + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The bodies posted to a path so far (a copy, taken under the lock).</summary>
        public List<JObject> Bodies(string path)
        {
            lock (Kept)
                return Kept.ContainsKey(path) ? new List<JObject>(Kept[path]) : new List<JObject>();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }

                string path = context.Request.Url.AbsolutePath;
                JObject body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = JObject.Parse(reader.ReadToEnd() is string text && text.Length > 0 ? text : "{}");
                object answer;
                int status = 200;
                lock (Kept)
                {
                    if (Refused.Contains(path))
                    {
                        status = 500;
                        answer = new { Errors = new[] { "Refused by the stand-in server: " + path } };
                    }
                    else if (path == "/sync/meta")
                        answer = new { Record = new { LastUpdated, FacilityIDs } };
                    else if (path.EndsWith("/download"))
                    {
                        string upload = path.Substring(0, path.Length - "download".Length) + "upload";
                        answer = new
                        {
                            Records = (Kept.ContainsKey(upload) ? Kept[upload] : new List<JObject>())
                                .Where(b => (int?)b["FacilityID"] == (int?)body["FacilityID"]).SelectMany(b => b["Records"] ?? new JArray())
                        };
                    }
                    else
                        answer = new { };
                    if (!Kept.ContainsKey(path))
                        Kept[path] = new List<JObject>();
                    Kept[path].Add(body);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private static void Main(string[] args)
        {
            using (Server server = new Server(args.Select(int.Parse).ToArray()))
            {
                Console.WriteLine(server.BaseAddress);
                Console.ReadLine();
            }
        }
    }
}
