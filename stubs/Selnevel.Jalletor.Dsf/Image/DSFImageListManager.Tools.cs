// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list, the tool hand-offs: the image a tool
// script is made for, and the results the RAW burst mode tool and the RAW movie tool hand back.
using System;
using System.Linq;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		/// <summary>The property holding a RAW burst's range and representative frame (JalletorRawBurstModeInfo).</summary>
		internal const uint RawBurstModeInfoPropertyID = 0x000F0002u;

		/// <summary>The image a tool script is made for: the focused image (the one the App checks), else the first selected one, or null.</summary>
		internal DSFImage GetScriptImage()
		{
			return originalImageList.FirstOrDefault(image => image.Focused) ?? originalImageList.FirstOrDefault(image => image.Selected);
		}

		private DSFImage FindImage(string filePath)
		{
			return originalImageList.FirstOrDefault(image => string.Equals(image.GetFullName(), filePath, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Takes the range and representative frame the RAW burst mode tool set into the burst's image.</summary>
		public uint SetRAWBurstModeToolResult(string scriptPath)
		{
			DSFRBMToolScript script;
			uint err = DSFRBMToolScript.Create(scriptPath, out script);
			if (IsError(err))
			{
				return err;
			}
			string filePath;
			script.GetFilePath(out filePath);
			DSFImage image = FindImage(filePath);
			JalletorRawBurstModeInfo info;
			if (image == null || !script.TryGetRawBurstModeInfo(out info))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			return image.SetPropertyDataWithID(RawBurstModeInfoPropertyID, info);
		}

		/// <summary>Takes the IN/OUT points the RAW movie tool set into the movie's image.</summary>
		public uint SetRawMovieToolResult(string scriptPath)
		{
			DSFRawMovieToolScript script;
			uint err = DSFRawMovieToolScript.Create(scriptPath, out script);
			if (IsError(err))
			{
				return err;
			}
			using (script)
			{
				string filePath;
				script.GetFilePath(out filePath);
				DSFImage image = FindImage(filePath);
				JalletorRawMovieInfo? info = script.RawMovieInfo;
				if (image == null || !info.HasValue)
				{
					return DPPMWareErrorCode.InvalidParameter;
				}
				return image.SetPropertyDataWithID((uint)JalletorPropertyID.JALLETOR_MWPROP_RAWMOVIE_INFO, info.Value);
			}
		}
	}
}
