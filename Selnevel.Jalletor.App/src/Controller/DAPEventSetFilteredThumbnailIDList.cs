/*
 * Hands an array of thumbnail IDs to the image list manager as the set of thumbnails that remain
 * after filtering.
 */
using System;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App.Model;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 引数で受け取ったID配列で、フィルタされているサムネイルIDリストを登録
	/// </summary>
	public class DAPEventSetFilteredThumbnailIDList : IDAPRequest<UInt64[]>
	{
		/// <summary>
		/// JalletorServiceFramework
		/// </summary>
		private DAPJalletorServiceFramework _dsf;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dsf">JalletorServiceFramework</param>
		public DAPEventSetFilteredThumbnailIDList(DAPJalletorServiceFramework dsf)
		{
			this._dsf = dsf;
		}

		/// <summary>
		/// 引数で受け取ったID配列で、フィルタされているサムネイルIDリストを登録
		/// つまり、フィルタされているサムネイルだけのIDリストを登録する。
		/// </summary>
		public void Request(UInt64[] thumbnailIDList)
		{
			// The array is passed as it is, so its contents and order are whatever the caller
			// built; no copy or check is made here.
			this._dsf.ImageListManager.SetFilteredThumbnailIDList(thumbnailIDList);
		}
	}
}
