using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Selnevel.Jalletor.Dcf.Model.DCC;
using Xunit;

namespace Selnevel.Jalletor.Dcf.Tests
{
	/// <summary>
	/// The state manager and the cloud client stand-in (stubs/DccClient) talk as on Windows: the
	/// client is registered under the registry key the transmitter checks and posts its replies to
	/// the local DCFDccServer. Mono 6.8 cannot open a URL scheme (Process.Start of a non-file gives
	/// "Cannot find the specified file" and never reaches xdg-open, mono/mono#19836), so the
	/// transmitter's launch fails with 225 and the test launches the client with each request the
	/// transmitter sends. A pending request is one the manager restores from its state file.
	/// </summary>
	public class CloudDevelopTests : IDisposable
	{
		private const string SchemeKey = @"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\PackageRepository\Extensions\windows.protocol\jp.co.selnevel.ic.dcc\DccStandIn";
		private readonly string root = Path.Combine(Path.GetTempPath(), "dcf-cloud-" + Guid.NewGuid().ToString("N"));
		private readonly string box;
		private readonly string stateFolder;
		private readonly List<byte[]> developed = new List<byte[]>();
		private readonly List<(string Request, string ErrorCode, string Message)> errors = new List<(string, string, string)>();
		private DCFDccStateManager manager;
		private int port;

		public CloudDevelopTests()
		{
			// Mono keeps the registry folder it first reads for the process: one beside the test
			// assembly; each test has its own pictures and client account.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
			using (Registry.LocalMachine.CreateSubKey(SchemeKey))
			{
			}
			Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", Path.Combine(this.root, "Pictures"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(this.root, "data"));
			this.box = Directory.CreateDirectory(Path.Combine(this.root, "Pictures", "JALLETOR_CLOUD_BOX")).FullName;
			this.stateFolder = Directory.CreateDirectory(Path.Combine(this.root, "state")).FullName;
		}

		public void Dispose()
		{
			this.manager?.Dispose();
			Registry.LocalMachine.DeleteSubKey(SchemeKey, false);
			Directory.Delete(this.root, true);
		}

		/// <summary>
		/// Saves a pending upload-and-develop of a .CIP in the cloud box, then opens the manager as a
		/// supported OS does: the transmitter checks the registry and the manager initializes.
		/// </summary>
		private string OpenManagerWithPendingDevelop()
		{
			string upload = Path.Combine(this.box, "IMG_0001.CIP");
			File.WriteAllBytes(upload, new byte[] { 1, 2, 3, 4, 5 });
			var saved = new DCFDccStateFile { States = new[] { new DCFDccState(upload, Path.Combine(this.box, Guid.NewGuid().ToString())) } };
			DCFDccStateFile.Save(saved, Path.Combine(this.stateFolder, "dcc.txt"));

			Func<string, string, uint> createUploadFile = (src, dst) => { File.Copy(src, dst); return 0; };
			Func<string, string, string, uint> createCipFile = (src, result, dst) => { lock (this.developed) this.developed.Add(File.ReadAllBytes(result)); return 0; };
			this.manager = DCFDccStateManager.Create(this.stateFolder, createUploadFile, createCipFile);
			Assert.False(this.manager.CanUseDcc);
			object transmitter = typeof(DCFDccStateManager).GetField("transmitter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.manager);
			transmitter.GetType().GetMethod("SetupCanUseDcc").Invoke(transmitter, null);
			Assert.True(this.manager.CanUseDcc);
			var initialize = typeof(DCFDccStateManager).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance);
			Assert.Equal(0u, (uint)initialize.Invoke(this.manager, new object[] { this.stateFolder, createUploadFile, createCipFile }));
			this.port = (int)transmitter.GetType().GetField("portNumber", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(transmitter);
			this.manager.ErrorResponsed += (sender, e) => { lock (this.errors) this.errors.Add(e.Value); };
			Assert.Equal(DCFDccStateManager.State.Processing, this.manager.GetProcessingState(upload));
			return upload;
		}

		private string SubPath(string fullPath)
		{
			return fullPath.Substring(Path.Combine(this.root, "Pictures").Length + 1);
		}

		/// <summary>
		/// Starts the client with the URL the transmitter builds for the request.
		/// </summary>
		private static void Launch<T>(T request)
		{
			string json;
			using (var stream = new MemoryStream())
			{
				new DataContractJsonSerializer(typeof(T)).WriteObject(stream, request);
				json = Encoding.UTF8.GetString(stream.ToArray());
			}
			string client = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "DccClient.exe");
			var start = new ProcessStartInfo("mono", "\"" + client + "\" \"jp.co.selnevel.ic.dcc:///?" + global::DCC.DCCObfuscation.Encode(json) + "\"") { UseShellExecute = false, RedirectStandardError = true };
			using (var process = Process.Start(start))
			{
				string error = process.StandardError.ReadToEnd();
				Assert.True(process.WaitForExit(30000));
				Assert.Equal("", error);
				Assert.Equal(0, process.ExitCode);
			}
		}

		private static void WaitUntil(Func<bool> condition)
		{
			for (int i = 0; i < 300 && !condition(); ++i)
			{
				Thread.Sleep(100);
			}
			Assert.True(condition());
		}

		[Fact]
		public void DevelopIsAnsweredThroughTheClientAndTheStateFileUpdated()
		{
			string upload = OpenManagerWithPendingDevelop();
			string pending = DCFDccStateFile.Load(Path.Combine(this.stateFolder, "dcc.txt")).States[0].DevelopedFilePath;

			Assert.Equal(225u, this.manager.Login());
			Launch(new DCFDccPortNumberRequest(this.port));
			Launch(new DCFDccLoginRequest());
			WaitUntil(() => this.manager.IsLoggedIn);

			Launch(new DCFDccUploadAndDevelopRequest(SubPath(upload), SubPath(pending)));
			WaitUntil(() => this.manager.GetProcessingState(upload) == DCFDccStateManager.State.Unknown);
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, Assert.Single(this.developed));
			Assert.False(File.Exists(pending));

			Launch(new DCFDccAvailableRequest());
			WaitUntil(() => this.manager.Available == 9);

			this.manager.Dispose();
			var stateFile = DCFDccStateFile.Load(Path.Combine(this.stateFolder, "dcc.txt"));
			Assert.False(stateFile.IsLoggedIn);
			Assert.Equal((9, 0, 1), (stateFile.Available, stateFile.Requested, stateFile.Downloaded));
			Assert.Equal(this.manager.LastUpdatedDateTime, stateFile.LastUpdatedDateTime);
			Assert.NotNull(stateFile.LastUpdatedDateTime);
			Assert.Empty(stateFile.States);
		}

		[Fact]
		public void DevelopWhileLoggedOutIsReportedWithItsErrorCode()
		{
			string upload = OpenManagerWithPendingDevelop();
			string pending = DCFDccStateFile.Load(Path.Combine(this.stateFolder, "dcc.txt")).States[0].DevelopedFilePath;

			Launch(new DCFDccPortNumberRequest(this.port));
			Launch(new DCFDccUploadAndDevelopRequest(SubPath(upload), SubPath(pending)));
			WaitUntil(() => this.manager.GetProcessingState(upload) == DCFDccStateManager.State.Unknown);

			Assert.Equal(("upload", "403-001", DAPStrings.Properties.Resources.LOCAL1619), Assert.Single(this.errors));
			Assert.Empty(this.developed);
			Assert.False(this.manager.IsLoggedIn);
		}
	}
}
