// Stand-in for the VPPKit movie layer (the native movie player, frame generator and sound
// exporter that Selnevel.Jalletor.Dcf fronts). It keeps the native calling style (handles as
// IntPtr, VPPError results, callbacks) and does plain work on a movie made of ordinary image
// frames with an optional WAV beside it (see VPPMovieSource): it parses movies, plays them into a
// window, hands out frames as RGB buffers, writes DPX frames and exports the sound as WAV.
using System;
using System.Collections.Generic;
using DpdCommon;
using DpdCommon.Entity;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		private static readonly VPPKit instance = new VPPKit();
		private static readonly object handleLock = new object();
		private static readonly Dictionary<long, object> handles = new Dictionary<long, object>();
		private static long lastHandle = 0x1000;
		private int initializeCount;

		public static VPPKit Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// True once Initialize has run (the movie layer is ready to use).
		/// </summary>
		public bool IsLoadVppKit
		{
			get { return this.initializeCount > 0; }
		}

		/// <summary>
		/// Categories written by WriteLogForDebug.
		/// </summary>
		public static VPPDebugLogFlag DebugLogMask { get; set; } = VPPDebugLogFlag.None;

		private VPPKit()
		{
		}

		public void Initialize()
		{
			++this.initializeCount;
		}

		public void Terminate()
		{
			if (this.initializeCount > 0)
			{
				--this.initializeCount;
			}
		}

		/// <summary>
		/// Writes one debug line when its category is in DebugLogMask.
		/// </summary>
		public static void WriteLogForDebug(VPPDebugLogFlag flag, string message)
		{
			if ((DebugLogMask & flag) == 0)
			{
				return;
			}
			DpdLog.Write(new DpdLogEntry("VPP." + flag, message));
		}

		#region handles

		internal static IntPtr AddHandle(object target)
		{
			lock (handleLock)
			{
				long handle = ++lastHandle;
				handles[handle] = target;
				return new IntPtr(handle);
			}
		}

		internal static T GetHandle<T>(IntPtr handle) where T : class
		{
			if (handle == IntPtr.Zero)
			{
				return null;
			}
			lock (handleLock)
			{
				object target;
				return handles.TryGetValue(handle.ToInt64(), out target) ? target as T : null;
			}
		}

		internal static void RemoveHandle(IntPtr handle)
		{
			object target;
			lock (handleLock)
			{
				if (!handles.TryGetValue(handle.ToInt64(), out target))
				{
					return;
				}
				handles.Remove(handle.ToInt64());
			}
			(target as IDisposable)?.Dispose();
		}

		private static VPPError Release<T>(IntPtr handle) where T : class
		{
			if (GetHandle<T>(handle) == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			RemoveHandle(handle);
			return VPPError.kVPPError_Ok;
		}

		#endregion
	}
}
