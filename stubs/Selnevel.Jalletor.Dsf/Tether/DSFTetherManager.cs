// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) tethered shooting link with the camera utility:
// no camera utility or camera is ever connected here, so tethering never starts and every command
// answers that nothing is connected.
using System;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dsf.Tether.Interface;

namespace Selnevel.Jalletor.Dsf.Tether
{
	public partial class DSFTetherManager : IDisposable
	{
		/// <summary>Result of a command when no camera utility answers.</summary>
		internal const int NotConnected = -1;

		private IntPtr handle;

		/// <summary>Data the camera utility sends (never, without one).</summary>
		public event Action<object, DSFTetherEventArgs> NotifyDataReceived;
		/// <summary>The camera utility woke up (never, without one).</summary>
		public event Action NotifyWakeUp;

		public bool IsTetherStarted { get; private set; }

		public uint Initialize()
		{
			IsTetherStarted = false;
			return 0u;
		}

		public uint Terminate()
		{
			IsTetherStarted = false;
			handle = IntPtr.Zero;
			return 0u;
		}

		/// <summary>The window that receives the camera utility's messages.</summary>
		public void SetHandle(IntPtr windowHandle)
		{
			handle = windowHandle;
		}

		public int SendCommand(JalletorEuCommandID command)
		{
			return SendCommand(command, null);
		}

		/// <summary>Nothing is connected: every command fails.</summary>
		public int SendCommand(JalletorEuCommandID command, string parameter)
		{
			return NotConnected;
		}

		public void Dispose()
		{
			Terminate();
			NotifyDataReceived = null;
			NotifyWakeUp = null;
		}
	}
}
