// Stand-in for the RAW development engine's service object (Selnevel.Jalletor.Dsf.DSF): keeps the
// system properties and colour settings the programs give it; not the real engine.
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.Dsf
{
	public partial class DSF
	{
		private bool isInitialized;
		private readonly Dictionary<JalletorSystemPropertyID, object> systemProperties = new Dictionary<JalletorSystemPropertyID, object>();

		/// <summary>
		/// Starts the engine; 0 on success.
		/// </summary>
		public uint Initialize()
		{
			isInitialized = true;
			return DPPMWare.DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Ends the engine and forgets the properties set since Initialize.
		/// </summary>
		public uint Terminate()
		{
			systemProperties.Clear();
			isInitialized = false;
			return DPPMWare.DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Sets a system property of the engine.
		/// </summary>
		public uint SetSystemPropertyData<T>(JalletorSystemPropertyID propertyID, T value)
		{
			if (!isInitialized)
			{
				return DPPMWare.DPPMWare.JALLETOR_ERROR_NOT_INITIALIZED;
			}
			systemProperties[propertyID] = value;
			return DPPMWare.DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Gives the colour profiles for previews to an image list, which keeps them for the
		/// previews of its images.
		/// </summary>
		public uint SetColorProfileInfo(DSFPreviewColorProfileInfo colorProfileInfo, DSFImageListManager imageListManager)
		{
			if (imageListManager == null)
			{
				return DPPMWare.DPPMWare.JALLETOR_ERROR_INVALID_PARAMETER;
			}
			imageListManager.PreviewColorProfileInfo = colorProfileInfo;
			return DPPMWare.DPPMWare.JALLETOR_ERROR_NONE;
		}
	}
}
