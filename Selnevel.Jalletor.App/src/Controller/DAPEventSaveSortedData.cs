/*
 * Records the display order of a list of images under a folder path or collection name, so the
 * order can be applied when that location is opened again. The public overloads pick the list,
 * either the current thumbnail list or a given one. They pick the key, either the selected
 * collection name, the selected folder path or an explicit path. SaveSortedData then may rebuild
 * the controller's sort info and passes the key, the list and the thumbnail sequence setting to
 * the image list manager.
 */
using System.Collections.Generic;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 表示順のサムネイル配列からファイルに保存する処理にかかるイベント処理
	/// </summary>
	public class DAPEventSaveSortedData : IDAPRequest, IDAPRequest<bool>, IDAPRequest<List<DSFImage>, bool>,
		IDAPRequest<string>
	{
		/// <summary>
		/// DapController
		/// </summary>
		private DAPController _ctrl;
	
		/// <summary>
		/// JalletorServiceFramework
		/// </summary>
		private DAPJalletorServiceFramework _dsf;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">DapController</param>
		/// <param name="dsf">JalletorServiceFramework</param>
		public DAPEventSaveSortedData(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			this._ctrl = ctrl;
			this._dsf = dsf;
		}

		/// <summary>
		/// 現在表示中の画像リストに対して、表示順を記録して、指定したフォルダに移動したときに、
		/// フォルダ移動と同時に適用するための処理。
		/// </summary>
		public void Request()
		{
			// Defaults to not rebuilding the sort info.
			this.Request(false);
		}

		/// <summary>
		/// 現在表示中の画像リストに対して、表示順を記録して、指定したフォルダに移動したときに、
		/// フォルダ移動と同時に適用するための処理。
		/// </summary>
		/// <param name="updateCustomSortInfo">カスタムソート情報アップデートフラグ</param>
		public void Request(bool updateCustomSortInfo)
		{
			List<DSFImage> bigImage = _ctrl.ThumbnailList;
			this.Request(bigImage, updateCustomSortInfo);
		}

		/// <summary>
		/// 指定画像リストに対して、表示順を記録して、指定したフォルダに移動したときに、
		/// フォルダ移動と同時に適用するための処理。
		/// </summary>
		/// <param name="list">対象画像リスト</param>
		/// <param name="updateCustomSortInfo">カスタムソート情報アップデートフラグ</param>
		public void Request(List<DSFImage> list, bool updateCustomSortInfo)
		{
			string path;
			// When a collection is selected, its saved name is used as the key in place of a
			// folder path.
			if (_ctrl.IsCollectionSelected)
			{
				path = Properties.Settings.Default.LastSelectedCollectionName;
			}
			else
			{
				path = _ctrl.EventGetSelectedFolderPath.Request(null, false);
			}
			SaveSortedData(path, list, updateCustomSortInfo);
		}

		/// <summary>
		/// 指定したフォルダパスに対して、現在表示中の画像リストを指定した順番で登録しておくための処理。
		/// </summary>
		/// <param name="path">対象フォルダパス</param>
		public void Request(string path)
		{
			// This overload never rebuilds the sort info; it only stores the order.
			SaveSortedData(path, _ctrl.ThumbnailList, false);
		}
		
		/// <summary>
		/// 指定した画像リストの順番をファイルに保存する。
		/// </summary>
		/// <param name="path">対象フォルダパス</param>
		/// <param name="list">対象画像リスト</param>
		/// <param name="updateCustomSortInfo">カスタムソート情報アップデートフラグ</param>
		private void SaveSortedData(string path, List<DSFImage> list, bool updateCustomSortInfo)
		{
			// A null or empty key, or a null list, skips saving entirely.
			if (path.IsNullOrEmpty() ||
				list == null)
			{
				return;
			}

			// カスタムソート情報があるときは、順番ファイルに順番を記録する
			bool hasCustomSortInfo = _ctrl.EventGetSortInfo.Request().SortKeyIndex == 11;
			// The sort info is rebuilt only when the current sort key index is 11 and the caller
			// asked for an update.
			if (hasCustomSortInfo && updateCustomSortInfo)
			{
				// null を省いて、サムネイルの並びで完全に同期しているわけではないのでここで、カスタムソートを更新する
				List<DSFImage> filteredTotallist = list.FindAll(i => i != null);
				// Null entries are dropped and the remaining full names become FileOrder; for
				// example, [A, null, B] gives [A.FullName, B.FullName]. The index is set to 11
				// again, so the new info keeps the same sort key.
				DSFSortInfo newInfo = new DSFSortInfo()
					{
						FileOrder = filteredTotallist.ConvertAll(i => i.FullName)
					};
				newInfo.SortKeyIndex = 11;
				_ctrl.EventSetSortInfo.Request(newInfo);
			}

			// The list itself is passed only when the index is 11; for any other sort key the
			// manager gets null. The thumbnail sequence setting is passed in both cases.
			this._dsf.ImageListManager.SaveSortedData(
				path,
				hasCustomSortInfo ? list : null,
				Properties.Settings.Default.SettingDlgThumbnailSeq);
		}
	}
}
