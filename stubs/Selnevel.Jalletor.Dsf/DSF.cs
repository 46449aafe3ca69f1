// Stand-in for the RAW development engine's framework object (Selnevel.Jalletor.Dsf.DSF): it only
// keeps whether the engine has been initialized, the system properties and the preview colour
// profiles it is given; there is no middleware to start.
// Stand-in for the RAW development engine's framework object (Selnevel.Jalletor.Dsf.DSF): it keeps
// whether the engine has been initialized and the engine's system-wide properties; there is no
// middleware to start.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf
{
	public partial class DSF
	{
		private bool initialized;
		private readonly Dictionary<JalletorSystemPropertyID, object> systemProperties = new Dictionary<JalletorSystemPropertyID, object>();
		private IntPtr proxyExeDir = IntPtr.Zero;

		/// <summary>
		/// Starts the engine. Returns 0 (OK). The proxy folder property is the folder of the running
		/// program (a native string the engine owns until Terminate); the proxy thread count is the
		/// processor count.
		/// </summary>
		public uint Initialize()
		{
			initialized = true;
			if (this.proxyExeDir == IntPtr.Zero)
			{
				this.proxyExeDir = Marshal.StringToHGlobalUni(AppDomain.CurrentDomain.BaseDirectory);
			}
			this.systemProperties[JalletorSystemPropertyID.EDS_SPROP_PROXY_EXCEDIR] = this.proxyExeDir;
			this.systemProperties[JalletorSystemPropertyID.EDS_SPROP_PROXY_THREADNUM] = (uint)Environment.ProcessorCount;
			return 0;
		}

		/// <summary>Ends the engine. Returns 0 (OK).</summary>
		public uint Terminate()
		{
			initialized = false;
			this.systemProperties.Clear();
			if (this.proxyExeDir != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.proxyExeDir);
				this.proxyExeDir = IntPtr.Zero;
			}
			return 0;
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
				return 0;
			}
			data = default(T);
			return (uint)DPPMWare.JALLETOR_WARE_ERROR_CODE.ERR_CODE_INTERNAL;
		}

		/// <summary>
		/// Sets a system-wide property. Returns 0 (OK), or ERROR_NOT_INITIALIZED before Initialize.
		/// </summary>
		public uint SetSystemPropertyData<T>(DPPMWare.JalletorSystemPropertyID id, T value)
		{
			if (!initialized)
			{
				return DPPMWare.ERROR_NOT_INITIALIZED;
			}
			systemProperties[id] = value;
			return DPPMWare.OK;
		}

		/// <summary>
		/// Gives the colour profiles for previews to an image list, which keeps them for the
		/// previews of its images.
		/// </summary>
		public uint SetColorProfileInfo(Image.Preview.DSFPreviewColorProfileInfo colorProfileInfo, Image.DSFImageListManager imageListManager)
		{
			if (imageListManager == null)
			{
				return DPPMWare.ERROR_PARAMETER;
			}
			imageListManager.PreviewColorProfileInfo = colorProfileInfo;
			return DPPMWare.OK;
		}
	}
}
