// Stand-in for the RAW development engine's image list (Selnevel.Jalletor.Dsf.Image.DSFImageListManager):
// lists the frames of the RAW burst a RAW burst mode tool script names.
using System;
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Composite;
using Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.RawBurstMode;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		private bool isInitialized;
		private List<DSFImage> originalImageList = new List<DSFImage>();

		/// <summary>
		/// Raised when a list is complete, before any sort or filter, with the images in it
		/// (an empty list when nothing could be listed).
		/// </summary>
		public event Action<List<DSFImage>> NotifyCompleteThumbnailListBeforeSortFilter;

		/// <summary>The images as listed.</summary>
		public List<DSFImage> OriginalImageList
		{
			get { return originalImageList; }
		}

		/// <summary>The image whose thumbnail is made first.</summary>
		public uint ThumbnailProcessFocusIndex { get; set; }

		/// <summary>Colour profiles for the previews of the listed images (DSF.SetColorProfileInfo); the stand-in keeps them, it does not colour-manage.</summary>
		internal DSFPreviewColorProfileInfo PreviewColorProfileInfo { get; set; }

		public uint Initialize()
		{
			isInitialized = true;
			originalImageList = new List<DSFImage>();
			return DPPMWare.DPPMWare.JALLETOR_ERROR_NONE;
		}

		public uint Terminate()
		{
			originalImageList = new List<DSFImage>();
			isInitialized = false;
			return DPPMWare.DPPMWare.JALLETOR_ERROR_NONE;
		}

		/// <summary>
		/// Lists the frames of the burst the script names, each frame one image, with the range
		/// and representative frame the script carries (as shot when it carries none, or carries
		/// them for another frame count), then raises NotifyCompleteThumbnailListBeforeSortFilter.
		/// </summary>
		public uint CreateThumbnailListForRBMTool(string scriptPath)
		{
			if (!isInitialized)
			{
				return DPPMWare.DPPMWare.JALLETOR_ERROR_NOT_INITIALIZED;
			}

			List<DSFImage> list = new List<DSFImage>();
			DSFRBMToolScript script;
			uint result = DSFRBMToolScript.Create(scriptPath, out script);
			if (!DPPMWare.DPPMWare.IsError(result))
			{
				string filePath;
				script.GetFilePath(out filePath);
				try
				{
					DSFRawBurstSource burst = DSFRawBurstSource.Open(filePath);
					burst.Script = script;
					JalletorRawBurstModeInfo info;
					if (script.TryGetRawBurstModeInfo(out info) && info.frameCount == (uint)burst.FrameCount &&
						info.startIndex <= info.endIndex && info.endIndex < info.frameCount && info.currentIndex < info.frameCount)
					{
						burst.Info = info;
					}
					for (int i = 0; i < burst.FrameCount; i++)
					{
						list.Add(new DSFImage(burst, i));
					}
				}
				catch (Exception)
				{
					// Unreadable or missing burst file: nothing to list.
					result = DPPMWare.DPPMWare.JALLETOR_ERROR_FILE_READ;
				}
			}

			originalImageList = list;
			NotifyCompleteThumbnailListBeforeSortFilter?.Invoke(list);
			return result;
		}
	}
}
