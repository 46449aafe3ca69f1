/*
 * Moves files into a folder through the engine, with the image list manager's start and end of a
 * move operation around the call.
 */
using System;
using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// ファイルをフォルダに移動するイベント
	/// </summary>
	public class DAPEventMoveFiles : IDAPRequest<IntPtr, string[], string, bool>
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventMoveFiles(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <param name="hWnd">親ウィンドウ</param>
		/// <param name="srcPaths">移動するファイル</param>
		/// <param name="dstFolderPath">移動先フォルダ</param>
		/// <param name="isPaste">貼り付けによる操作か（ドラッグ＆ドロップならfalse）</param>
		public void Request(IntPtr hWnd, string[] srcPaths, string dstFolderPath, bool isPaste)
		{
			_dsf.ImageListManager.StartFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_MOVE, 0, 0);
			// The engine gets the manager along with the parent window and the paths.
			int result = _dsf.Dsf.MoveFiles(hWnd, srcPaths, dstFolderPath, _dsf.ImageListManager);
			// The end call gets true for any nonzero result from MoveFiles and false for zero.
			_dsf.ImageListManager.EndFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_MOVE, result != 0);
		}
	}
}
