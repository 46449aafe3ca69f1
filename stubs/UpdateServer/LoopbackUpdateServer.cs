// Stand-in for the update server of UpdaterDownloader (the update information XML and the
// updater zip it names). It serves the files of one folder over HTTP on 127.0.0.1 only, on a
// free port; a missing file answers 404. A body goes out in chunks, with an optional pause
// between them, so that a client sees the download progress and can cancel it midway.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UpdateServer
{
	public sealed class LoopbackUpdateServer : IDisposable
	{
		private readonly string rootDir;
		private readonly HttpListener listener = new HttpListener();
		private Thread thread;

		/// <summary>Bytes written at once.</summary>
		public int ChunkSize = 16 * 1024;

		/// <summary>Pause after each chunk, in milliseconds.</summary>
		public int ChunkDelay = 0;

		/// <summary>http://127.0.0.1:port (no trailing slash)</summary>
		public string BaseUrl { get; private set; }

		public LoopbackUpdateServer(string rootDir)
		{
			this.rootDir = Path.GetFullPath(rootDir);
		}

		public void Start()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			BaseUrl = "http://127.0.0.1:" + port;
			listener.Prefixes.Add(BaseUrl + "/");
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true, Name = "LoopbackUpdateServer" };
			thread.Start();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		private void Answer(HttpListenerContext context)
		{
			HttpListenerResponse response = context.Response;
			try
			{
				string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
				string path = Path.GetFullPath(Path.Combine(rootDir, relative));
				if (!path.StartsWith(rootDir + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(path))
				{
					response.StatusCode = (int)HttpStatusCode.NotFound;
					response.Close();
					return;
				}

				byte[] body = File.ReadAllBytes(path);
				response.StatusCode = (int)HttpStatusCode.OK;
				response.ContentType = path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "text/xml" : "application/zip";
				response.ContentLength64 = body.Length;
				for (int offset = 0; offset < body.Length; offset += ChunkSize)
				{
					response.OutputStream.Write(body, offset, Math.Min(ChunkSize, body.Length - offset));
					response.OutputStream.Flush();
					if (ChunkDelay > 0)
					{
						Thread.Sleep(ChunkDelay);
					}
				}
				response.Close();
			}
			catch (Exception)
			{
				// the client went away (a cancelled download)
				try { response.Abort(); } catch (Exception) { }
			}
		}

		public void Dispose()
		{
			try
			{
				listener.Stop();
				listener.Close();
			}
			catch (ObjectDisposedException)
			{
			}
		}
	}
}
