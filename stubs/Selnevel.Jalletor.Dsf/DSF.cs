// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) framework object: starts and ends the engine
// and keeps its system-wide properties.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Selnevel.Jalletor.Dsf.DPPMWare;

// Stand-in for the RAW development engine's framework object (Selnevel.Jalletor.Dsf.DSF): it only
// keeps whether the engine has been initialized; there is no middleware to start.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DSF
	{
		private readonly Dictionary<JalletorSystemPropertyID, object> systemProperties = new Dictionary<JalletorSystemPropertyID, object>();
		private IntPtr proxyExeDir = IntPtr.Zero;

		/// <summary>
		/// Starts the engine. The proxy folder is the folder of the running program (a native
		/// string the engine owns until Terminate); the proxy thread count is the processor count.
		/// </summary>
		public uint Initialize()
		{
			if (this.proxyExeDir == IntPtr.Zero)
			{
				this.proxyExeDir = Marshal.StringToHGlobalUni(AppDomain.CurrentDomain.BaseDirectory);
			}
			this.systemProperties[JalletorSystemPropertyID.EDS_SPROP_PROXY_EXCEDIR] = this.proxyExeDir;
			this.systemProperties[JalletorSystemPropertyID.EDS_SPROP_PROXY_THREADNUM] = (uint)Environment.ProcessorCount;
			return (uint)JalletorMWareErr.OK;
		}

		public void Terminate()
		{
			this.systemProperties.Clear();
			if (this.proxyExeDir != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.proxyExeDir);
				this.proxyExeDir = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Reads a system property. A property that is not set, or not of the asked type, fails with
		/// DPPMWare's internal-error code and gives the type's default.
		/// </summary>
		public uint GetSystemPropertyData<T>(JalletorSystemPropertyID id, out T data)
		{
			object value;
			if (this.systemProperties.TryGetValue(id, out value) && value is T)
			{
				data = (T)value;
				return (uint)JalletorMWareErr.OK;
			}
			data = default(T);
			return (uint)DPPMWare.DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_INTERNAL;
		private bool initialized;

		/// <summary>Starts the engine. Returns 0 (OK).</summary>
		public uint Initialize()
		{
			initialized = true;
			return 0;
		}

		/// <summary>Ends the engine. Returns 0 (OK).</summary>
		public uint Terminate()
		{
			initialized = false;
			return 0;
		}
	}
}
