/*
 * Stops thumbnail processing for images before a file operation touches them. Their thumbnail IDs
 * are collected and handed to the image list manager in a single StopThumbnailProcessing call. A
 * single path, or a destination folder with file names, is turned into images by a
 * case-insensitive FullName match against the controller's TotalThumbnailList. Each match found
 * this way is stopped without its child, while an image array can also include the children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// ファイル操作の前に、対象ファイルのサムネイル処理を止めるイベント
	/// </summary>
	public class DAPEventStopThumbnailProcessing : IDAPRequest<string>, IDAPRequest<string, string[]>, IDAPRequest<DSFImage[], bool>
	{
		private DAPController _ctrl;

		private DAPJalletorServiceFramework _dsf;

		public DAPEventStopThumbnailProcessing(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_ctrl = ctrl;
			_dsf = dsf;
		}

		/// <summary>
		/// 指定したファイル（保存先）のサムネイル処理を止める
		/// </summary>
		/// <param name="filePath">対象ファイルパス</param>
		public void Request(string filePath)
		{
			// The empty array only picks the private (DSFImage[], string) overload, which does not
			// read it.
			Request(new DSFImage[0], filePath);
		}

		/// <summary>
		/// コピー・移動先フォルダにある同名ファイルのサムネイル処理を止める
		/// </summary>
		/// <param name="folderPath">コピー・移動先フォルダ</param>
		/// <param name="filePaths">コピー・移動するファイル</param>
		public void Request(string folderPath, string[] filePaths)
		{
			if (string.IsNullOrEmpty(folderPath) || filePaths == null)
			{
				return;
			}
			foreach (string filePath in filePaths)
			{
				// Each source file name is placed under the destination folder. For example,
				// folder D:\out with C:\in\IMG_1.CR2 gives D:\out\IMG_1.CR2. A path with no match
				// in the thumbnail list is skipped.
				Request(new DSFImage[0], Path.Combine(folderPath, Path.GetFileName(filePath)));
			}
		}

		/// <summary>
		/// 指定した画像のサムネイル処理を止める
		/// </summary>
		/// <param name="images">対象画像</param>
		/// <param name="withChild">RAW+JPEGのJPEGも対象にするか</param>
		public void Request(DSFImage[] images, bool withChild)
		{
			if (images == null)
			{
				return;
			}
			List<ulong> ids = new List<ulong>();
			// Null entries are skipped. An empty or all-null array still calls
			// StopThumbnailProcessing, with an empty list.
			foreach (DSFImage image in images.Where(i => i != null))
			{
				ids.Add(image.ThumbnailID);
				if (withChild && image.Child != null)
				{
					ids.Add(image.Child.ThumbnailID);
				}
			}
			_dsf.ImageListManager.StopThumbnailProcessing(ids);
		}

		private void Request(DSFImage[] images, string filePath)
		{
			// Only the first match is stopped, and a null or unknown path simply finds nothing.
			DSFImage image = _ctrl.TotalThumbnailList.Find(i => i != null && string.Equals(i.FullName, filePath, StringComparison.OrdinalIgnoreCase));
			if (image != null)
			{
				Request(new DSFImage[] { image }, false);
			}
		}
	}
}
