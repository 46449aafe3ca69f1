// Stand-in for the camera utility (CameraUtility.exe) that the App starts for remote shooting
// ("/OWNERWND h", DSFUtility.StartEOSUtility). The camera is a folder it watches (WatchFolder of
// CameraUtilitySettings): an image file that appears there while a session runs is a shot, copied into
// the App's session folder under the file-name rule of the settings. It talks to the engine's tether
// manager (DSFTetherManager) over the engine's remote connection on loopback: it announces itself, takes
// the App's commands, answers with the file-name rule and tells the manager of each shot. It ends on the
// App's shutdown or back-to-catalog command, or when the App no longer answers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Selnevel.Jalletor.Dsf.Tether;
using Selnevel.Jalletor.Dsf.Utility;

namespace CameraUtility
{
	internal static class Program
	{
		/// <summary>How often the watched folder is looked at (a shot is taken once its size stays the same between two looks).</summary>
		private const int PollInterval = 500;
		/// <summary>A reply goes out this long after its command, once the App has had the command's acknowledgement.</summary>
		private const int ReplyDelay = 100;
		private static readonly string[] SupportedProtocolVersions = { "1.0" };

		private static readonly object sync = new object();
		private static readonly BlockingCollection<DSFTetherMessage> replies = new BlockingCollection<DSFTetherMessage>();
		private static readonly ManualResetEvent exit = new ManualResetEvent(false);
		/// <summary>The App's session folder; null while no session runs.</summary>
		private static string sessionFolder;
		/// <summary>Files of the watched folder that are no shot to take: there before the session, or taken.</summary>
		private static HashSet<string> takenFiles = new HashSet<string>();
		/// <summary>Size of each new file at the last look.</summary>
		private static Dictionary<string, long> lastSizes = new Dictionary<string, long>();

		private static int Main(string[] args)
		{
			string watchFolder;
			lock (sync)
			{
				watchFolder = CameraUtilitySettings.Load().WatchFolder;
			}
			Directory.CreateDirectory(watchFolder);
			using (var connection = new DSFRemoteConnection<DSFTetherMessage, DSFTetherMessage>(DSFTetherMessage.UtilityPortName, DSFTetherMessage.UtilityUrl,
				DSFTetherMessage.ManagerPortName, DSFTetherMessage.ManagerUrl))
			{
				connection.MessageRecieved += Received;
				connection.StartServer();
				if (!connection.SendMessage(new DSFTetherMessage(DSFTetherMessageType.WakeUp, default(JalletorEuCommandID), watchFolder)))
				{
					Console.Error.WriteLine("CameraUtility: the App does not answer.");
					return 1;
				}
				while (!exit.WaitOne(0))
				{
					bool answered;
					if (replies.TryTake(out DSFTetherMessage reply, PollInterval))
					{
						Thread.Sleep(ReplyDelay);
						answered = connection.SendMessage(reply);
					}
					else
					{
						answered = TakeShots(connection);
					}
					if (!answered)
					{
						Console.Error.WriteLine("CameraUtility: the App no longer answers.");
						return 1;
					}
				}
				connection.EndServer();
			}
			return 0;
		}

		/// <summary>A command of the App (on the connection's thread); one it does not take throws, and is not acknowledged.</summary>
		private static void Received(DSFTetherMessage message)
		{
			if (message.Type != DSFTetherMessageType.Command)
			{
				throw new NotSupportedException(message.Type.ToString());
			}
			lock (sync)
			{
				switch (message.CommandID)
				{
					case JalletorEuCommandID.TFER_CheckCopyImageMsgFunc:
						if (!SupportedProtocolVersions.Contains(message.Text))
						{
							throw new NotSupportedException("protocol version " + message.Text);
						}
						break;
					case JalletorEuCommandID.CTLG_InformationReq:
						// the camera's state: on, the watched folder
						replies.Add(Data(JalletorEuCommandID.kEdsStateStatus_OnOff, CameraUtilitySettings.Load().WatchFolder));
						break;
					case JalletorEuCommandID.TFER_SendCopyImageMsg:
						replies.Add(Data(JalletorEuCommandID.TFER_RecvCopyImageMsg, CameraUtilitySettings.Load().NextFileName));
						break;
					case JalletorEuCommandID.REQUEST_CSTM_FN_INFO:
						replies.Add(Data(JalletorEuCommandID.NOTIFY_FLE_ADDON_UPDATE_FILE_NAME, CameraUtilitySettings.Load().NextFileName));
						break;
					case JalletorEuCommandID.NOTIFY_TET_ADDON_F_DIR_PATH:
						if (!Directory.Exists(message.Text))
						{
							throw new DirectoryNotFoundException(message.Text);
						}
						StartSession(message.Text);
						break;
					case JalletorEuCommandID.ObjectCancel:
						sessionFolder = null;
						break;
					case JalletorEuCommandID.CTLG_BackToCatalog:
					case JalletorEuCommandID.ShutdownTvTether:
						sessionFolder = null;
						exit.Set();
						break;
					case JalletorEuCommandID.OBJEV_CancelShutterButtonHasPushed:
						// the shutter is never held down here: nothing to release
						break;
					default:
						throw new NotSupportedException(message.CommandID.ToString());
				}
			}
		}

		private static DSFTetherMessage Data(JalletorEuCommandID commandID, string text)
		{
			return new DSFTetherMessage(DSFTetherMessageType.Data, commandID, text);
		}

		/// <summary>Shots go to the folder from now on; what the watched folder already holds is no shot.</summary>
		private static void StartSession(string folder)
		{
			string watchFolder = CameraUtilitySettings.Load().WatchFolder;
			Directory.CreateDirectory(watchFolder);
			takenFiles = new HashSet<string>(Directory.GetFiles(watchFolder));
			lastSizes = new Dictionary<string, long>();
			sessionFolder = folder;
		}

		/// <summary>
		/// Copies each new file of the watched folder whose size has stayed the same since the last look
		/// into the session folder under the next name of the rule, and tells the manager; false when the
		/// App does not answer.
		/// </summary>
		private static bool TakeShots(DSFRemoteConnection<DSFTetherMessage, DSFTetherMessage> connection)
		{
			var shots = new List<string>();
			lock (sync)
			{
				if (sessionFolder == null)
				{
					return true;
				}
				CameraUtilitySettings settings = CameraUtilitySettings.Load();
				var newFiles = Directory.Exists(settings.WatchFolder)
					? Directory.GetFiles(settings.WatchFolder).Where(f => !takenFiles.Contains(f) && !Path.GetFileName(f).StartsWith("."))
						.Select(f => new FileInfo(f)).OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.Ordinal).ToList()
					: new List<FileInfo>();
				foreach (FileInfo file in newFiles)
				{
					if (!lastSizes.TryGetValue(file.FullName, out long size) || size != file.Length || size == 0)
					{
						lastSizes[file.FullName] = file.Length;
						continue;
					}
					string target = settings.TakeNextFilePath(sessionFolder, file.Extension);
					try
					{
						File.Copy(file.FullName, target);
					}
					catch (IOException e)
					{
						Console.Error.WriteLine("CameraUtility: " + file.Name + ": " + e.Message);
						continue;
					}
					takenFiles.Add(file.FullName);
					lastSizes.Remove(file.FullName);
					shots.Add(target);
				}
			}
			return shots.All(shot => connection.SendMessage(Data(JalletorEuCommandID.TFER_CopyImageCompleted, shot)));
		}
	}
}
