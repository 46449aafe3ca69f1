/*
 * Rebuilds the thumbnail list for the path the image list manager currently shows.
 */
using Selnevel.Jalletor.App.Model;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 表示中のフォルダの画像をDPPに読み直させるイベント
	/// </summary>
	public class DAPEventRefreshMWare : IDAPRequest<JalletorRefreshMode>
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventRefreshMWare(DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <param name="mode">更新モード</param>
		public void Request(JalletorRefreshMode mode)
		{
			string path = _dsf.ImageListManager.ThumbnailFolderPath;
			// An existing folder is listed directly. Any other non-empty path goes to the
			// collection builder, and a null or empty path does nothing.
			if (System.IO.Directory.Exists(path))
			{
				_dsf.ImageListManager.CreateThumbnailList(path);
			}
			else if (!string.IsNullOrEmpty(path))
			{
				_dsf.ImageListManager.CreateThumbnailListOfCollection(path);
			}
		}
	}
}
