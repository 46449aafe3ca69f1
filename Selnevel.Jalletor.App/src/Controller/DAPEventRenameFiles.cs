/*
 * Renames an image file inside one rename file operation on the image list manager. When the image
 * has a child and a new JPEG path is given, the child is renamed in the same operation.
 */
using System;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 画像ファイル（RAW+JPEGのJPEGも）の名前を変えるイベント
	/// </summary>
	public class DAPEventRenameFiles : IDAPRequest<IntPtr, DSFImage, string, string>
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventRenameFiles(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <param name="hWnd">親ウィンドウ</param>
		/// <param name="image">対象画像</param>
		/// <param name="newFilePath">新しいファイルパス</param>
		/// <param name="newJpegPath">RAW+JPEGのJPEGの新しいファイルパス（なしは空）</param>
		public void Request(IntPtr hWnd, DSFImage image, string newFilePath, string newJpegPath)
		{
			// A null image returns before StartFileOperation, so no file operation is opened.
			if (image == null)
			{
				return;
			}
			DSFImage child = image.Child;
			_dsf.ImageListManager.StartFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_RENAME, 0, 0);
			int result = _dsf.Dsf.RenameFile(hWnd, image.FullName, newFilePath, _dsf.ImageListManager);
			// The child is renamed only when the first rename returned 0, so a failed first rename
			// skips the second. EndFileOperation gets true when the last rename attempted returned
			// nonzero.
			if (result == 0 && child != null && !string.IsNullOrEmpty(newJpegPath))
			{
				result = _dsf.Dsf.RenameFile(hWnd, child.FullName, newJpegPath, _dsf.ImageListManager);
			}
			_dsf.ImageListManager.EndFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_RENAME, result != 0);
		}
	}
}
