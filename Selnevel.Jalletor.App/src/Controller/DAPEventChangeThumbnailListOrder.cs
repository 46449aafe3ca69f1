/*
 * Records a new display order of thumbnails in the image list manager, along with the visible
 * index range and a force flag. It then tells subscribers the thumbnail IDs in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// サムネイルの表示順が変わったことをDPPに伝え、通知するイベント
	/// </summary>
	public class DAPEventChangeThumbnailListOrder : IDAPRequest<List<DSFImage>, int, int, bool>, IDAPNotify<ulong[]>
	{
		/// <summary>
		/// 表示順のサムネイルID一覧
		/// </summary>
		public event Action<ulong[]> Notify;

		private DAPJalletorServiceFramework _dsf;

		public DAPEventChangeThumbnailListOrder(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		/// <param name="list">表示順のサムネイル</param>
		/// <param name="visibleStartIndex">表示開始インデックス</param>
		/// <param name="visibleEndIndex">表示終了インデックス</param>
		/// <param name="isForced">順番が変わったものとして扱うか</param>
		public void Request(List<DSFImage> list, int visibleStartIndex, int visibleEndIndex, bool isForced)
		{
			// The manager is told first, before any listener runs.
			_dsf.ImageListManager.SetDisplayOrderThumbnailIDList(list, visibleStartIndex, visibleEndIndex, isForced);
			if (Notify != null)
			{
				// Null entries are dropped and a null list becomes an empty array, so listeners
				// always get an array. For example, [A, null, B] gives [A.ThumbnailID,
				// B.ThumbnailID].
				Notify(list == null ? new ulong[0] : list.Where(i => i != null).Select(i => i.ThumbnailID).ToArray());
			}
		}
	}
}
