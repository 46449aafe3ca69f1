using System.Drawing;

namespace Selnevel.Jalletor.Jalletor4HDRPQCompositeBatch
{
	/// <summary>
	/// 進捗画面の設定（完了時に閉じるか、ウィンドウ位置）。FileName のファイルに保存される。
	/// </summary>
	public class UserSettingsData
	{
		/// <summary>
		/// ユーザ設定ファイル名
		/// </summary>
		public static readonly string FileName = "Jalletor4HDRPQCompositeBatch.dat";

		/// <summary>
		/// エラーが無ければ完了時に画面を閉じる
		/// </summary>
		public bool CloseDialog { get; set; }

		/// <summary>
		/// メインウィンドウ位置座標
		/// </summary>
		public Point LastMainWindowPoint { get; set; }

		public UserSettingsData()
		{
			// Same default as Settings.AutoCloseWhenNoError.
			CloseDialog = false;
			LastMainWindowPoint = Point.Empty;
		}
	}
}
