// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image list as the App uses it: lists the images of a
// folder (ordinary image files and movies by extension), sorts them by the key asked and filters them by
// rating, checkmark and file type.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dsf.Folder;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImageListManager
	{
		private DSFFilterInfo filterInfo = new DSFFilterInfo();
		private DSFSortInfo sortInfo = new DSFSortInfo { SortOrderAscend = true };
		private DSFRJFilterInfo rjFilterInfo = new DSFRJFilterInfo();
		private DSFFileBreakFilterInfo fileBreakFilterInfo = new DSFFileBreakFilterInfo();
		private bool enumThumbnailStopped;

		/// <summary>Raised with the sorted and filtered list when it changed.</summary>
		public event Action<List<DSFImage>> NotifySortFilterThumbnailList;
		public event Action<List<DSFImage>> NotifyUpdateThumbnailList;
		public event Action<DSFImage> NotifyReadyImageThumbnail;
		public event Action NotifyClearThumnbnailList;
		public event Action NotifyUpdateSortFilter;

		/// <summary>The listed images in their sorted order (filtered ones included).</summary>
		public List<DSFImage> SortedOriginalImageList { get; private set; } = new List<DSFImage>();

		public int defaultSortKey { get; set; }
		public bool defaultSortOrder { get; set; } = true;
		public bool IsFileBreakStack { get; set; }

		/// <summary>
		/// Lists the images of a folder (the App's thumbnail list request) and makes their thumbnails,
		/// then sorts and filters them.
		/// </summary>
		public uint CreateThumbnailList(string folderPath)
		{
			if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
			{
				return DPPMWareErrorCode.InvalidParameter;
			}
			SetListedImages(new DSFFolder(folderPath).GetImageFiles(), folderPath);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>A RAW file's JPEG of the same name becomes its Child (RAW+JPEG).</summary>
		private static void LinkRawAndJpeg(List<DSFImage> images)
		{
			foreach (DSFImage raw in images.Where(i => i.IsRawImage))
			{
				string stem = Path.Combine(Path.GetDirectoryName(raw.FullName), Path.GetFileNameWithoutExtension(raw.FullName));
				raw.Child = images.FirstOrDefault(j => j.IsJpegImage && string.Equals(Path.Combine(Path.GetDirectoryName(j.FullName), Path.GetFileNameWithoutExtension(j.FullName)), stem, StringComparison.OrdinalIgnoreCase));
			}
		}

		/// <summary>The listed images with the given IDs, in the IDs' order.</summary>
		internal List<DSFImage> FindImages(IEnumerable<ulong> thumbnailIDs)
		{
			return (thumbnailIDs ?? new ulong[0]).Select(id => originalImageList.FirstOrDefault(i => i.ThumbnailID == id)).Where(i => i != null).ToList();
		}

		/// <summary>Stops making thumbnails (they are made again after ResumeEnumThumbnai).</summary>
		public uint StopEnumThumbnail()
		{
			enumThumbnailStopped = true;
			return DPPMWareErrorCode.NoError;
		}

		public uint ResumeEnumThumbnai()
		{
			enumThumbnailStopped = false;
			foreach (DSFImage image in originalImageList.Where(i => !i.HasThumbnail))
			{
				if (image.CreateThumbnail())
				{
					NotifyReadyImageThumbnail?.Invoke(image);
				}
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Marks the given images selected and the others not.</summary>
		public void SetSelectedImageList(List<DSFImage> selected)
		{
			foreach (DSFImage image in originalImageList)
			{
				image.Selected = selected != null && selected.Contains(image);
			}
		}

		public DSFFilterInfo GetFilterInfoEx()
		{
			return filterInfo;
		}

		public void SetFilterInfoEx(DSFFilterInfo info)
		{
			filterInfo = info ?? new DSFFilterInfo();
		}

		public DSFSortInfo GetSortInfoEx()
		{
			return sortInfo;
		}

		public void SetSortInfoEx(DSFSortInfo info)
		{
			sortInfo = info ?? new DSFSortInfo { SortOrderAscend = true };
		}

		public DSFRJFilterInfo GetRJFilterInfoEx()
		{
			return rjFilterInfo;
		}

		public void SetRJFilterInfoEx(DSFRJFilterInfo info)
		{
			rjFilterInfo = info ?? new DSFRJFilterInfo();
		}

		public DSFFileBreakFilterInfo GetFileBreakFilterInfo()
		{
			return fileBreakFilterInfo;
		}

		public void SetFileBreakFilterInfo(DSFFileBreakFilterInfo info)
		{
			fileBreakFilterInfo = info ?? new DSFFileBreakFilterInfo();
		}

		public void EnableFilter(bool enable)
		{
			filterInfo.Enable = enable;
		}

		/// <summary>
		/// Sorts the listed images by the App's sort key (its SortKeyType): 0 file name, 1 extension,
		/// 2 shooting date, 3 checkmark, 4 rating, 5 model, 6 lens, 7 ISO, 8 shutter speed, 9 aperture,
		/// 10 focal length, 11 the custom order that the sort info's FileOrder holds, 12 image size,
		/// 13 file type, 14 recipe modified; then filters them.
		/// </summary>
		public uint ApplySort()
		{
			IOrderedEnumerable<DSFImage> sorted;
			switch (sortInfo.SortKeyIndex)
			{
				case 1: sorted = originalImageList.OrderBy(i => Path.GetExtension(i.FullName), StringComparer.OrdinalIgnoreCase); break;
				case 2: sorted = originalImageList.OrderBy(i => i.PhotoDate).ThenBy(i => i.SubSecTime); break;
				case 3: sorted = originalImageList.OrderBy(i => i.Checkmark); break;
				case 4: sorted = originalImageList.OrderBy(i => i.Rating); break;
				case 5: sorted = originalImageList.OrderBy(i => i.ModelName, StringComparer.OrdinalIgnoreCase); break;
				case 6: sorted = originalImageList.OrderBy(i => i.LensName, StringComparer.OrdinalIgnoreCase); break;
				case 7: sorted = originalImageList.OrderBy(i => i.GetExifNumber(0x8827)); break;
				case 8: sorted = originalImageList.OrderBy(i => i.GetExifRational(0x829A)); break;
				case 9: sorted = originalImageList.OrderBy(i => i.GetExifRational(0x829D)); break;
				case 10: sorted = originalImageList.OrderBy(i => i.GetExifRational(0x920A)); break;
				case 12: sorted = originalImageList.OrderBy(i => { Size s = i.GetImageFullSize(); return (long)s.Width * s.Height; }); break;
				case 13: sorted = originalImageList.OrderBy(i => i.GetFileTypeString(), StringComparer.OrdinalIgnoreCase); break;
				case 14: sorted = originalImageList.OrderBy(i => i.RecipeModified); break;
				case 11:
					var order = sortInfo.FileOrder ?? new List<string>();
					sorted = originalImageList.OrderBy(i => { int n = order.FindIndex(p => string.Equals(p, i.FullName, StringComparison.OrdinalIgnoreCase)); return n < 0 ? int.MaxValue : n; });
					break;
				default: sorted = originalImageList.OrderBy(i => i.Name, StringComparer.OrdinalIgnoreCase); break;
			}
			List<DSFImage> list = sorted.ThenBy(i => i.Name, StringComparer.OrdinalIgnoreCase).ToList();
			if (!sortInfo.SortOrderAscend && sortInfo.SortKeyIndex != 11)
			{
				list.Reverse();
			}
			SortedOriginalImageList = list;
			return ApplyFilter();
		}

		/// <summary>Marks as Filtered the images the filter hides, then raises NotifySortFilterThumbnailList.</summary>
		public uint ApplyFilter()
		{
			foreach (DSFImage image in SortedOriginalImageList)
			{
				image.Filtered = filterInfo.Enable && !PassesFilter(image);
				if (rjFilterInfo.Enable && SortedOriginalImageList.Any(r => r.Child == image))
				{
					image.Filtered = true;
				}
			}
			NotifySortFilterThumbnailList?.Invoke(SortedOriginalImageList.Where(i => !i.Filtered).ToList());
			return DPPMWareErrorCode.NoError;
		}

		public uint ApplyNoFilter()
		{
			filterInfo.Enable = false;
			return ApplyFilter();
		}

		public uint ApplyRJFilter()
		{
			return ApplyFilter();
		}

		private bool PassesFilter(DSFImage image)
		{
			DSFFilterInfo f = filterInfo;
			bool[] ratings = { f.FilterRating0, f.FilterRating1, f.FilterRating2, f.FilterRating3, f.FilterRating4, f.FilterRating5 };
			bool anyRating = ratings.Any(r => r) || f.FilterRatingExclude;
			bool ratingOK = !anyRating || (image.Rating < 0 ? f.FilterRatingExclude : ratings[Math.Min(5, image.Rating)]);
			bool[] checks = { f.FilterCheckNone, f.FilterCheck1, f.FilterCheck2, f.FilterCheck3, f.FilterCheck4, f.FilterCheck5 };
			bool checkOK = !checks.Any(c => c) || checks[Math.Max(0, Math.Min(5, image.Checkmark))];
			bool[] types = { f.FilterFileTypeCr2, f.FilterFileTypeCrw, f.FilterFileTypeJpg, f.FilterFileTypeMov, f.FilterFileTypeMp4, f.FilterFileTypeTiff };
			string ext = (Path.GetExtension(image.FullName) ?? string.Empty).ToLowerInvariant();
			bool typeOK = !types.Any(t => t) ||
				(f.FilterFileTypeCr2 && (ext == ".cr2" || ext == ".cr3")) || (f.FilterFileTypeCrw && ext == ".crw") ||
				(f.FilterFileTypeJpg && image.IsJpegImage) || (f.FilterFileTypeMov && ext == ".mov") ||
				(f.FilterFileTypeMp4 && ext == ".mp4") || (f.FilterFileTypeTiff && image.FileType == DSFFileType.TIFF);
			return ratingOK && checkOK && typeOK;
		}
	}
}
