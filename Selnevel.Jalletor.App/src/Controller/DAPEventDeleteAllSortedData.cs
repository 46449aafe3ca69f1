using Selnevel.Jalletor.App.Model;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// ソートデータに関するファイル情報削除処理にかかるイベント処理クラス
	/// </summary>
	public class DAPEventDeleteAllSortedData : IDAPRequest
	{
		/// <summary>
		/// DapController
		/// </summary>
		private DAPController _ctrl;

		/// <summary>
		/// Service Framework
		/// </summary>
		private DAPJalletorServiceFramework _dsf;

		/// <summary>
		/// DAPEventDeleteAllSortedDataのコンストラクタ
		/// </summary>
		/// <param name="ctrl">マネージャクラス</param>
		/// <param name="dsf">Serviceインスタンス</param>
		public DAPEventDeleteAllSortedData(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			this._ctrl = ctrl;
			this._dsf = dsf;
		}

		#region 実行部

		/// <summary>
		/// リクエスト処理
		/// </summary>
		public void Request()
		{
			// Removes every saved order file at once, not just the one for the current folder.
			this._dsf.ImageListManager.DeleteAllSortedDataFile();
		}

		#endregion 実行部
	}
}
