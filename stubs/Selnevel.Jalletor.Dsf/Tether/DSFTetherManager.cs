// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tethered shooting link with the camera utility
// (stubs/CameraUtility stands in for that program). The link is the engine's remote connection
// (DSFRemoteConnection, loopback), which this side serves once it has the window that receives the
// utility's messages (SetHandle). The utility announces itself (NotifyWakeUp), takes the App's commands
// (SendCommand: 0 when it took the command, -1 when no utility answers or it refused the command) and
// sends data back (NotifyDataReceived). The file-name rule answers the mode change, which waits for it
// on the window's thread: it is raised on the receiving thread. Other data go through the window's
// thread, where a shot the utility copied into the listed folder also joins the image list.
using System;
using System.Windows.Forms;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dsf.Tether.Interface;

namespace Selnevel.Jalletor.Dsf.Tether
{
	public partial class DSFTetherManager : IDisposable
	{
		/// <summary>Result of a command when no camera utility takes it.</summary>
		internal const int NotConnected = -1;
		/// <summary>Result of a command the camera utility took.</summary>
		internal const int CommandTaken = 0;

		private IntPtr handle;
		private DSFRemoteConnection<DSFTetherMessage, DSFTetherMessage> connection;
		/// <summary>A camera utility has announced itself and not been shut down since.</summary>
		private bool isUtilityAwake;

		/// <summary>Data the camera utility sends.</summary>
		public event Action<object, DSFTetherEventArgs> NotifyDataReceived;
		/// <summary>The camera utility woke up.</summary>
		public event Action NotifyWakeUp;

		/// <summary>The utility has the session folder: shots are being taken in.</summary>
		public bool IsTetherStarted { get; private set; }

		public uint Initialize()
		{
			IsTetherStarted = false;
			return 0u;
		}

		/// <summary>Shuts down a utility still running, and closes the link.</summary>
		public uint Terminate()
		{
			if (isUtilityAwake)
			{
				SendCommand(JalletorEuCommandID.ShutdownTvTether);
			}
			IsTetherStarted = false;
			if (connection != null)
			{
				connection.Dispose();
				connection = null;
			}
			handle = IntPtr.Zero;
			return 0u;
		}

		/// <summary>The window that receives the camera utility's messages: the link is served from now on.</summary>
		public void SetHandle(IntPtr windowHandle)
		{
			handle = windowHandle;
			if (connection == null && handle != IntPtr.Zero)
			{
				connection = new DSFRemoteConnection<DSFTetherMessage, DSFTetherMessage>(DSFTetherMessage.ManagerPortName, DSFTetherMessage.ManagerUrl,
					DSFTetherMessage.UtilityPortName, DSFTetherMessage.UtilityUrl);
				connection.MessageRecieved += Received;
				connection.StartServer();
			}
		}

		public int SendCommand(JalletorEuCommandID command)
		{
			return SendCommand(command, null);
		}

		/// <summary>Sends the command to the camera utility; 0 when it took it.</summary>
		public int SendCommand(JalletorEuCommandID command, string parameter)
		{
			if (connection == null || !connection.SendMessage(new DSFTetherMessage(DSFTetherMessageType.Command, command, parameter)))
			{
				return NotConnected;
			}
			switch (command)
			{
				case JalletorEuCommandID.NOTIFY_TET_ADDON_F_DIR_PATH:
					IsTetherStarted = true;
					break;
				case JalletorEuCommandID.ObjectCancel:
					IsTetherStarted = false;
					break;
				case JalletorEuCommandID.CTLG_BackToCatalog:
				case JalletorEuCommandID.ShutdownTvTether:
					// the utility ends on these
					IsTetherStarted = false;
					isUtilityAwake = false;
					break;
			}
			return CommandTaken;
		}

		public void Dispose()
		{
			Terminate();
			NotifyDataReceived = null;
			NotifyWakeUp = null;
		}

		private void Received(DSFTetherMessage message)
		{
			if (message.Type == DSFTetherMessageType.WakeUp)
			{
				isUtilityAwake = true;
				NotifyWakeUp?.Invoke();
				return;
			}
			var e = new DSFTetherEventArgs(message.CommandID, message.Text);
			if (message.CommandID == JalletorEuCommandID.TFER_RecvCopyImageMsg)
			{
				NotifyDataReceived?.Invoke(this, e);
				return;
			}
			Action raise = () =>
			{
				if (message.CommandID == JalletorEuCommandID.TFER_CopyImageCompleted)
				{
					DSFImageListManager.Current?.ApplyFileChanges(new string[0], new[] { message.Text });
				}
				NotifyDataReceived?.Invoke(this, e);
			};
			Control window = Control.FromHandle(handle);
			if (window != null && window.IsHandleCreated && !window.IsDisposed)
			{
				window.BeginInvoke(raise);
			}
			else
			{
				raise();
			}
		}
	}
}
