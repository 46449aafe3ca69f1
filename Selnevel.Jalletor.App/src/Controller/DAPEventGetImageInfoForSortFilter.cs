/*
 * Passes a sort key and the currently shown thumbnail IDs to the image list manager. It returns
 * the manager's grouped result: pairs of a name and a list of image IDs, for sorting and
 * filtering.
 */
using System;
using System.Collections.Generic;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// ソート・フィルターに必要な画像の情報を取得
	/// </summary>
	public class DAPEventGetImageInfoForSortFilter : IDAPRequestWithResult<DSFSortKey, List<ulong>, List<Tuple<string, List<ulong>>>>
	{
		/// <summary>
		/// JalletorServiceFramework
		/// </summary>
		private DAPJalletorServiceFramework _dsf;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dsf">JalletorServiceFramework</param>
		public DAPEventGetImageInfoForSortFilter(DAPJalletorServiceFramework dsf)
		{
			this._dsf = dsf;
		}

		/// <summary>
		/// ソート・フィルターに必要な画像の情報を取得
		/// </summary>
		/// <param name="sortKey">ソートキー</param>
		/// <param name="thumbnailIDList">現在表示中のサムネイル（Fileクリック直後は[]）</param>
		/// <returns>画像情報（IDとタグ名）</returns>
		public List<Tuple<string, List<ulong>>> Request(DSFSortKey sortKey, List<ulong> thumbnailIDList)
		{
			// Nothing is copied or checked here. An empty thumbnailIDList, as passed right after a
			// File click, reaches the manager unchanged.
			return this._dsf.ImageListManager.GetImageInfoForSortFilter(sortKey, thumbnailIDList);
		}
	}
}
