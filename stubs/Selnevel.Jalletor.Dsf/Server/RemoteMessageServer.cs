// Stand-in for the transport under the engine's remote connection (DSFRemoteConnection), which in
// the engine is an inter-process channel named by a port name and a URL. Here it is loopback TCP:
// the server listens on 127.0.0.1 on a free port and records that port in a small file named after
// the port name and URL in the temp folder, where a sender of the same machine looks it up.
// One message per connection: a 4-byte length, the payload, then a 1-byte acknowledgement back.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Selnevel.Jalletor.Server
{
	public sealed class RemoteMessageServer : IDisposable
	{
		private const int ConnectTimeout = 3000;
		private const int MaxMessageLength = 16 * 1024 * 1024;

		private readonly string endpointFilePath;
		private readonly Action<byte[]> received;
		private TcpListener listener;
		private Thread acceptThread;

		public RemoteMessageServer(string portName, string url, Action<byte[]> received)
		{
			this.endpointFilePath = GetEndpointFilePath(portName, url);
			this.received = received;
		}

		/// <summary>Starts listening; messages are handed to the callback on a background thread.</summary>
		public void Start()
		{
			if (listener != null)
			{
				return;
			}
			listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Directory.CreateDirectory(Path.GetDirectoryName(endpointFilePath));
			File.WriteAllText(endpointFilePath, port.ToString());

			TcpListener current = listener;
			acceptThread = new Thread(() => AcceptLoop(current)) { IsBackground = true, Name = "RemoteMessageServer" };
			acceptThread.Start();
		}

		/// <summary>Stops listening and removes the endpoint file.</summary>
		public void Stop()
		{
			if (listener == null)
			{
				return;
			}
			try
			{
				// Only the file that names this server's own port is removed.
				if (File.Exists(endpointFilePath) && File.ReadAllText(endpointFilePath) == ((IPEndPoint)listener.LocalEndpoint).Port.ToString())
				{
					File.Delete(endpointFilePath);
				}
			}
			catch (IOException)
			{
			}
			TcpListener stopped = listener;
			listener = null;
			stopped.Stop();
		}

		public void Dispose()
		{
			Stop();
		}

		/// <summary>Sends one message to the server serving portName/url; false if none answers.</summary>
		public static bool Send(string portName, string url, byte[] payload)
		{
			string path = GetEndpointFilePath(portName, url);
			int port;
			try
			{
				if (!File.Exists(path) || !int.TryParse(File.ReadAllText(path).Trim(), out port))
				{
					return false;
				}
				using (TcpClient client = new TcpClient())
				{
					IAsyncResult connecting = client.BeginConnect(IPAddress.Loopback, port, null, null);
					if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
					{
						return false;
					}
					client.EndConnect(connecting);
					NetworkStream stream = client.GetStream();
					stream.ReadTimeout = ConnectTimeout * 10;
					stream.Write(BitConverter.GetBytes(payload.Length), 0, 4);
					stream.Write(payload, 0, payload.Length);
					stream.Flush();
					return stream.ReadByte() == 1;
				}
			}
			catch (IOException)
			{
				return false;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		private void AcceptLoop(TcpListener current)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					// Polled, so that Stop() ends the loop without interrupting a blocked accept
					while (listener == current && !current.Pending())
					{
						Thread.Sleep(20);
					}
					if (listener != current)
					{
						return;
					}
					client = current.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;     // Stop() closed the listener
				}
				catch (InvalidOperationException)
				{
					return;     // Stop() came between the check and the poll
				}
				using (client)
				{
					try
					{
						NetworkStream stream = client.GetStream();
						byte[] lengthBytes = ReadExactly(stream, 4);
						int length = BitConverter.ToInt32(lengthBytes, 0);
						if (length < 0 || length > MaxMessageLength)
						{
							continue;
						}
						byte[] payload = ReadExactly(stream, length);
						try
						{
							received(payload);
						}
						catch (Exception)
						{
							// A message the receiver could not take is not acknowledged.
							continue;
						}
						stream.WriteByte(1);
					}
					catch (IOException)
					{
					}
				}
			}
		}

		private static byte[] ReadExactly(Stream stream, int length)
		{
			byte[] buffer = new byte[length];
			int offset = 0;
			while (offset < length)
			{
				int read = stream.Read(buffer, offset, length - offset);
				if (read <= 0)
				{
					throw new IOException("connection closed");
				}
				offset += read;
			}
			return buffer;
		}

		private static string GetEndpointFilePath(string portName, string url)
		{
			string name = portName + "." + url;
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				name = name.Replace(c, '_');
			}
			return Path.Combine(Path.GetTempPath(), "Jalletor.RemoteConnection", name + ".port");
		}
	}
}
