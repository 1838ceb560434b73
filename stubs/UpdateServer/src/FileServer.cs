// Stand-in for the vendor's update web server, which the programs' update check (077 AutoUpdater.DoUpdate) reads:
// a small HTTP server on 127.0.0.1 (HttpListener) serving the files of one folder - the update information XML,
// its release notes and the download. Usage: UpdateServer.exe <folder> [port]; prints its URL and serves until
// ended. The update check is pointed at it by the program's Options value UpdateUrl (e.g. <URL>AutoUpdate.xml).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UpdateServer
{
	public sealed class FileServer : IDisposable
	{
		private readonly HttpListener _listener = new HttpListener();
		private readonly string _folder;

		/// <summary>The server's base URL, e.g. http://127.0.0.1:40123/.</summary>
		public string Url { get; }

		/// <summary>Starts serving folder on the port given, or on a free one for 0.</summary>
		public FileServer(string folder, int port = 0)
		{
			_folder = Path.GetFullPath(folder);
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Url = $"http://127.0.0.1:{port}/";
			_listener.Prefixes.Add(Url);
			_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = _listener.GetContext(); }
				catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException) { return; }
				string path = Path.Combine(_folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/')));
				if (File.Exists(path))
				{
					byte[] content = File.ReadAllBytes(path);
					context.Response.ContentLength64 = content.Length;
					context.Response.OutputStream.Write(content, 0, content.Length);
				}
				else
					context.Response.StatusCode = 404;
				context.Response.Close();
			}
		}

		public void Dispose() => _listener.Close();

		private static void Main(string[] args)
		{
			using (var server = new FileServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 0))
			{
				Console.WriteLine(server.Url);
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
