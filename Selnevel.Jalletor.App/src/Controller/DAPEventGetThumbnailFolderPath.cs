/*
 * Returns the folder the image list manager last built its thumbnail list from, read from the
 * manager afresh at each call.
 */
using Selnevel.Jalletor.App.Model;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 表示中のサムネイルのフォルダパスを取得するイベント
	/// </summary>
	public class DAPEventGetThumbnailFolderPath : IDAPRequestWithResult<string>
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventGetThumbnailFolderPath(DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <returns>サムネイル一覧の作成元フォルダパス（未作成ならnull）</returns>
		public string Request()
		{
			return _dsf.ImageListManager.ThumbnailFolderPath;
		}
	}
}
