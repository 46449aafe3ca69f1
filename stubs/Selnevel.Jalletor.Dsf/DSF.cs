// Stand-in for the RAW development engine's framework object (Selnevel.Jalletor.Dsf.DSF): it only
// keeps whether the engine has been initialized, the system properties and the preview colour
// profiles it is given; there is no middleware to start.
namespace Selnevel.Jalletor.Dsf
{
	public partial class DSF
	{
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

		/// <summary>
		/// Sets a system-wide property. Returns 0 (OK), or ERROR_NOT_INITIALIZED before Initialize.
		/// </summary>
		public uint SetSystemPropertyData<T>(DPPMWare.JalletorSystemPropertyID id, T value)
		{
			if (!initialized)
			{
				return DPPMWare.DPPMWare.ERROR_NOT_INITIALIZED;
			}
			systemProperties[id] = value;
			return DPPMWare.DPPMWare.OK;
		}

		/// <summary>
		/// Gives the colour profiles for previews to an image list, which keeps them for the
		/// previews of its images.
		/// </summary>
		public uint SetColorProfileInfo(Image.Preview.DSFPreviewColorProfileInfo colorProfileInfo, Image.DSFImageListManager imageListManager)
		{
			if (imageListManager == null)
			{
				return DPPMWare.DPPMWare.ERROR_PARAMETER;
			}
			imageListManager.PreviewColorProfileInfo = colorProfileInfo;
			return DPPMWare.DPPMWare.OK;
		}

		/// <summary>System-wide properties set through SetSystemPropertyData.</summary>
		private readonly System.Collections.Generic.Dictionary<DPPMWare.JalletorSystemPropertyID, object> systemProperties = new System.Collections.Generic.Dictionary<DPPMWare.JalletorSystemPropertyID, object>();
	}
}
