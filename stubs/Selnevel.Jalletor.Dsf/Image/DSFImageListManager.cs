// Stand-in for the engine's image list manager (Selnevel.Jalletor.Dsf.Image.DSFImageListManager).
// For the RAW burst mode tool it lists the frames of the burst a script names.
using System;
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.RawBurstMode;
// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list manager as the RAW movie batch uses
// it: lists the image that a tool script names (DSFRawMovieToolScript), a folder or one file, asks
// for its sort and filter (NotifyUpdateSortFilter), gives the list, keeps the display order, and
// reports an image's properties read (DSFImage.RequestParseFile) with its thumbnail ID.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	/// <summary>
	/// 画像リストの管理
	/// </summary>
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

		/// <summary>The image list the engine keeps (the last one initialized), for the tether manager's shots.</summary>
		internal static DSFImageListManager Current { get; private set; }

		public uint Initialize()
		{
			Current = this;
			isInitialized = true;
			CaptureEngineThread();
			originalImageList = new List<DSFImage>();
			SortedOriginalImageList = new List<DSFImage>();
			listSource = null;
			displayOrder = new List<DSFImage>();
			return DPPMWare.JALLETOR_ERROR_NONE;
		}

		public uint Terminate()
		{
			originalImageList.ForEach(i => i.DisposeThumbnail());
			originalImageList = new List<DSFImage>();
			SortedOriginalImageList = new List<DSFImage>();
			listSource = null;
			displayOrder = new List<DSFImage>();
			isInitialized = false;
			return DPPMWare.JALLETOR_ERROR_NONE;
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
				return DPPMWare.JALLETOR_ERROR_NOT_INITIALIZED;
			}

			List<DSFImage> list = new List<DSFImage>();
			DSFRBMToolScript script;
			uint result = DSFRBMToolScript.Create(scriptPath, out script);
			if (!DPPMWare.IsError(result))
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
					result = DPPMWare.JALLETOR_ERROR_FILE_READ;
				}
			}

			originalImageList = list;
			NotifyCompleteThumbnailListBeforeSortFilter?.Invoke(list);
			return result;
		}

		private List<DSFImage> displayOrder = new List<DSFImage>();

		/// <summary>
		/// The listed images, sorted and filtered: (list, custom sorted, folder changed).
		/// </summary>
		public event Action<List<DSFImage>, bool, bool> NotifyCompleteThumbnailList;
		/// <summary>
		/// An image's properties are read (its thumbnail ID).
		/// </summary>
		public event Action<ulong> NotifyReadyPropertyThumbnail;

		/// <summary>
		/// The order in which the images are shown; the thumbnail process reads them in this order.
		/// </summary>
		public void SetDisplayOrderThumbnailIDList(List<DSFImage> list, int start, int end, bool isForced)
		{
			this.displayOrder = list == null ? new List<DSFImage>() : new List<DSFImage>(list);
		}

		/// <summary>
		/// Lists what path holds: the image a tool script names, the images and movies of a folder
		/// (in name order), or the one file. NotifyUpdateSortFilter lets the caller set the filter,
		/// then NotifyCompleteThumbnailList gives the sorted, filtered list. A path that holds nothing
		/// gives an empty list.
		/// </summary>
		public void CreateThumbnailListWithPathAttribute(string path, JalletorPathAttribute attribute)
		{
			if (!isInitialized || PostToEngineThread(attribute, () => CreateThumbnailListWithPathAttribute(path, attribute)))
			{
				return;
			}
			HoldPropertyReady(true);
			try
			{
				this.originalImageList = ListFiles(path).Select(p => new DSFImage(p) { Owner = this }).ToList();
				ApplyToolScript(path, attribute, this.originalImageList);
				this.displayOrder = new List<DSFImage>(this.originalImageList);
				this.NotifyUpdateSortFilter?.Invoke();
				this.ApplySort();
				this.NotifyCompleteThumbnailList?.Invoke(this.SortedOriginalImageList.Where(i => !i.Filtered).ToList(), false, true);
			}
			finally
			{
				HoldPropertyReady(false);
			}
		}

		internal void PropertyReady(DSFImage image)
		{
			if (HeldPropertyReady(image))
			{
				return;
			}
			this.NotifyReadyPropertyThumbnail?.Invoke(image.ThumbnailID);
		}

		private static IEnumerable<string> ListFiles(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return Enumerable.Empty<string>();
			}
			if (Directory.Exists(path))
			{
				return Directory.GetFileSystemEntries(path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase);
			}
			if (!File.Exists(path))
			{
				return Enumerable.Empty<string>();
			}
			// A tool script stands for the image it names.
			DSFRawMovieToolScript script;
			string filePath;
			if (DPPMWare.IsOK(DSFRawMovieToolScript.Create(path, out script))
				&& DPPMWare.IsOK(script.GetFilePath(out filePath)) && !string.IsNullOrEmpty(filePath))
			{
				script.Dispose();
				return new[] { filePath };
			}
			return new[] { path };
		}
	}
}
