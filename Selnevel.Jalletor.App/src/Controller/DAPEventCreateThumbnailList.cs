using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// フォルダのサムネイル一覧を作成するイベント
	/// </summary>
	public class DAPEventCreateThumbnailList : IDAPRequest<string, bool>
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventCreateThumbnailList(DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <param name="folderPath">対象フォルダパス</param>
		/// <param name="forceCreate">表示中のフォルダでも作り直すか</param>
		public void Request(string folderPath, bool forceCreate)
		{
			// The list of the folder already shown is kept unless a rebuild is forced.
			if (!forceCreate && string.Equals(_dsf.ImageListManager.ThumbnailFolderPath, folderPath, System.StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			_dsf.ImageListManager.CreateThumbnailList(folderPath);
		}

		/// <param name="path">対象パス (VIRTUAL: ツールのスクリプト、その示す画像を一覧にする)</param>
		/// <param name="attribute">パスの属性</param>
		public void Request(string path, JalletorPathAttribute attribute)
		{
			_dsf.ImageListManager.CreateThumbnailListWithPathAttribute(path, attribute);
		}
	}
}
