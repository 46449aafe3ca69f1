/*
 * Moves files to the recycle bin through the service framework. The call runs between
 * StartFileOperation and EndFileOperation on the image list manager, both using the delete
 * operation.
 */
using System;
using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// ファイルをごみ箱に移すイベント
	/// </summary>
	public class DAPEventRecycleFiles : IDAPRequest<IntPtr, string[], bool>
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventRecycleFiles(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <param name="hWnd">親ウィンドウ</param>
		/// <param name="paths">削除するファイル</param>
		/// <param name="isFolder">フォルダの削除か</param>
		public void Request(IntPtr hWnd, string[] paths, bool isFolder)
		{
			_dsf.ImageListManager.StartFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_DELETE, 0, 0);
			int result = _dsf.Dsf.RecycleFiles(hWnd, paths, _dsf.ImageListManager);
			// EndFileOperation gets true whenever RecycleFiles returned a nonzero result, and
			// false when it returned 0.
			_dsf.ImageListManager.EndFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_DELETE, result != 0);
		}
	}
}
