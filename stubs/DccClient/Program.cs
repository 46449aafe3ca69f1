// Stand-in for the cloud client app (DCC) that Jalletor starts with a URL
// "jp.co.selnevel.ic.dcc:///?<encoded JSON request>". Each launch answers one request by posting
// its reply (encoded the same way) to Jalletor's DCFDccServer at
// net.tcp://localhost:<port>/Jalletor4DccServer, the port Jalletor announced first. The "cloud"
// develop is done here: the uploaded file (below My Pictures) is developed into the requested
// download path as a copy of itself. Error codes: 403-001 not logged in, 401-003 upload file
// missing, 401-001 unknown image ID, 401-002 image already developed, 905-001 allowance used up.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Threading;
using DCC;
using Selnevel.Jalletor.Dcf.Model.DCC;

namespace DccClient
{
	public static class Program
	{
		private const string NotLoggedIn = "403-001";

		public static int Main(string[] args)
		{
			if (args.Length < 1 || args[0].IndexOf('?') < 0)
			{
				Console.Error.WriteLine("usage: DccClient jp.co.selnevel.ic.dcc:///?<request>");
				return 2;
			}
			string json = DCCObfuscation.Decode(args[0].Substring(args[0].IndexOf('?') + 1));
			if (json == null)
			{
				Console.Error.WriteLine("DccClient: the request cannot be decoded.");
				return 2;
			}
			DccRequestMessage request;
			using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
			{
				request = (DccRequestMessage)new DataContractJsonSerializer(typeof(DccRequestMessage)).ReadObject(stream);
			}
			try
			{
				Handle(request);
				return 0;
			}
			catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException || ex is IOException)
			{
				Console.Error.WriteLine("DccClient: " + ex.Message);
				return 1;
			}
		}

		private static string PicturesPath(string subPath)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), subPath.Replace('\\', Path.DirectorySeparatorChar));
		}

		private static void Handle(DccRequestMessage request)
		{
			if (request.Request == "port_number")
			{
				using (var account = DccAccount.Open())
				{
					account.Values["port"] = request.PortNumber.ToString();
					account.Save();
				}
				Post(request.PortNumber, new DCFDccResponse("port_number"));
				return;
			}
			if (request.Request == "terminate")
			{
				return;
			}
			int port = WaitForPort();
			using (var account = DccAccount.Open())
			{
				foreach (var reply in Answer(request, account))
				{
					account.Save();
					Post(port, reply);
				}
				account.Save();
			}
		}

		/// <summary>
		/// The port comes with the first request of a session; a request launched beside it waits
		/// for it.
		/// </summary>
		private static int WaitForPort()
		{
			for (int attempt = 0; attempt < 100; ++attempt)
			{
				using (var account = DccAccount.Open())
				{
					int port = account.GetInt("port");
					if (port > 0)
					{
						return port;
					}
				}
				Thread.Sleep(100);
			}
			throw new IOException("Jalletor did not announce its port.");
		}

		private static System.Collections.Generic.IEnumerable<DCFDccResponse> Answer(DccRequestMessage request, DccAccount account)
		{
			switch (request.Request)
			{
				case "login":
					account.IsLoggedIn = true;
					yield return new DCFDccResponse("login");
					break;
				case "logoff":
					account.IsLoggedIn = false;
					yield return new DCFDccResponse("logoff");
					break;
				case "available":
					if (!account.IsLoggedIn)
					{
						yield return new DCFDccErrorResponse("available", NotLoggedIn, "Not logged in.");
						break;
					}
					yield return new DCFDccAvailableResponse(account.Available, account.Requested, account.Downloaded);
					break;
				case "upload":
					foreach (string path in request.ImagePaths ?? new string[0])
					{
						string error = UploadError(account, path);
						if (error != null)
						{
							yield return new DCFDccUploadErrorResponse(path, error, "The image was not uploaded.");
							continue;
						}
						yield return new DCFDccUploadResponse(path, Upload(account, path));
					}
					break;
				case "develop":
					{
						string error = DevelopError(account, request.ImageID);
						if (error != null)
						{
							yield return new DCFDccDevelopErrorResponse(request.ImageID, request.ImagePath, error, "The image was not developed.");
							break;
						}
						Develop(account, request.ImageID, request.ImagePath);
						yield return new DCFDccDevelopResponse(request.ImagePath);
					}
					break;
				case "develop_cancel":
					{
						string error = request.ImageID == null || !account.Values.ContainsKey("image." + request.ImageID) ? "401-001"
							: account.Values["image." + request.ImageID].EndsWith("|uploaded") ? null : "401-002";
						if (error != null)
						{
							yield return new DCFDccDevelopCancelErrorResponse(request.ImageID, error, "The develop was not cancelled.");
							break;
						}
						account.Values.Remove("image." + request.ImageID);
						yield return new DCFDccDevelopCancelResponse(request.ImageID);
					}
					break;
				case "upload&develop":
					{
						var watch = Stopwatch.StartNew();
						string error = UploadError(account, request.SourceImagePath);
						if (error != null)
						{
							yield return new DCFDccUploadAndDevelopErrorResponse("upload", null, request.SourceImagePath, request.DestImagePath, error, "The image was not uploaded.");
							break;
						}
						string imageID = Upload(account, request.SourceImagePath);
						yield return new DCFDccUploadAndDevelopResponse("upload", watch.Elapsed.TotalSeconds.ToString("0.0"), imageID, request.SourceImagePath, request.DestImagePath);
						error = DevelopError(account, imageID);
						if (error != null)
						{
							yield return new DCFDccUploadAndDevelopErrorResponse("develop", imageID, request.SourceImagePath, request.DestImagePath, error, "The image was not developed.");
							break;
						}
						Develop(account, imageID, request.DestImagePath);
						yield return new DCFDccUploadAndDevelopResponse("develop", watch.Elapsed.TotalSeconds.ToString("0.0"), imageID, request.SourceImagePath, request.DestImagePath);
					}
					break;
				default:
					yield return new DCFDccErrorResponse(request.Request ?? "unknown", "400-001", "Unknown request.");
					break;
			}
		}

		private static string UploadError(DccAccount account, string path)
		{
			if (!account.IsLoggedIn)
			{
				return NotLoggedIn;
			}
			return path != null && File.Exists(PicturesPath(path)) ? null : "401-003";
		}

		private static string Upload(DccAccount account, string path)
		{
			string imageID = Guid.NewGuid().ToString("N");
			account.Values["image." + imageID] = path + "|uploaded";
			return imageID;
		}

		private static string DevelopError(DccAccount account, string imageID)
		{
			if (!account.IsLoggedIn)
			{
				return NotLoggedIn;
			}
			string entry;
			if (imageID == null || !account.Values.TryGetValue("image." + imageID, out entry) || !entry.EndsWith("|uploaded"))
			{
				return "401-001";
			}
			return account.Downloaded >= DccAccount.Allowance ? "905-001" : null;
		}

		private static void Develop(DccAccount account, string imageID, string developedPath)
		{
			string entry = account.Values["image." + imageID];
			string uploadPath = entry.Substring(0, entry.LastIndexOf('|'));
			string target = PicturesPath(developedPath);
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(PicturesPath(uploadPath), target, true);
			account.Values["image." + imageID] = uploadPath + "|developed";
			account.Downloaded = account.Downloaded + 1;
		}

		private static void Post(int port, DCFDccResponse reply)
		{
			string json;
			using (var stream = new MemoryStream())
			{
				new DataContractJsonSerializer(reply.GetType()).WriteObject(stream, reply);
				json = Encoding.UTF8.GetString(stream.ToArray());
			}
			var factory = new ChannelFactory<IDCFDccServer>(new NetTcpBinding(), new EndpointAddress($"net.tcp://localhost:{port}/Jalletor4DccServer"));
			try
			{
				var server = factory.CreateChannel();
				if (!server.ResponseToJalletor(DCCObfuscation.Encode(json)))
				{
					Console.Error.WriteLine("DccClient: Jalletor refused the reply to " + reply.Request);
				}
				((IClientChannel)server).Close();
			}
			finally
			{
				factory.Close();
			}
		}
	}
}
