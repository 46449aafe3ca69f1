/*
 * Moves the image list manager's thumbnail processing focus to the first visible index.
 */
using System.Collections.Generic;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// サムネイルの表示範囲が変わったことを伝え、表示範囲から先にサムネイルを作成させるイベント
	/// </summary>
	public class DAPEventThumbnailVisibleChanged : IDAPRequest<int, int>
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventThumbnailVisibleChanged(DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <param name="startIndex">表示開始インデックス</param>
		/// <param name="endIndex">表示終了インデックス</param>
		public void Request(int startIndex, int endIndex)
		{
			// Negative start indexes are ignored. For example, a start of 40 sets the focus index
			// to 40; endIndex is not used here.
			if (startIndex < 0)
			{
				return;
			}
			_dsf.ImageListManager.ThumbnailProcessFocusIndex = (uint)startIndex;
		}
	}
}
