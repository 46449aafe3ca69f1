// Stand-in for the engine's remote connection between two processes of this machine
// (DSFRemoteConnection): this side serves TReceive messages under (serverPortName, serverUrl) and
// sends TSend messages to the other side serving under (clientPortName, clientUrl). Messages are
// serialized with DataContractSerializer and carried by Selnevel.Jalletor.Server.RemoteMessageServer
// (loopback TCP).
using System;
using System.IO;
using System.Runtime.Serialization;
using Selnevel.Jalletor.Server;

namespace Selnevel.Jalletor.Dsf.Utility
{
	public class DSFRemoteConnection<TReceive, TSend> : IDisposable
	{
		/// <summary>Raised on a background thread for each message that arrives.</summary>
		public event Action<TReceive> MessageRecieved;

		private readonly string clientPortName;
		private readonly string clientUrl;
		private RemoteMessageServer server;

		public DSFRemoteConnection(string serverPortName, string serverUrl, string clientPortName, string clientUrl)
		{
			this.clientPortName = clientPortName;
			this.clientUrl = clientUrl;
			this.server = new RemoteMessageServer(serverPortName, serverUrl, OnReceived);
		}

		/// <summary>Starts serving messages.</summary>
		public void StartServer()
		{
			server?.Start();
		}

		/// <summary>Stops serving messages.</summary>
		public void EndServer()
		{
			server?.Stop();
		}

		/// <summary>Sends a message to the other side; false when it is not serving.</summary>
		public bool SendMessage(TSend message)
		{
			byte[] payload;
			using (MemoryStream stream = new MemoryStream())
			{
				new DataContractSerializer(typeof(TSend)).WriteObject(stream, message);
				payload = stream.ToArray();
			}
			return RemoteMessageServer.Send(clientPortName, clientUrl, payload);
		}

		public void Dispose()
		{
			if (server != null)
			{
				server.Dispose();
				server = null;
			}
		}

		private void OnReceived(byte[] payload)
		{
			TReceive message;
			using (MemoryStream stream = new MemoryStream(payload))
			{
				message = (TReceive)new DataContractSerializer(typeof(TReceive)).ReadObject(stream);
			}
			MessageRecieved?.Invoke(message);
		}
	}
}
