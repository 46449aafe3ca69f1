using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;

namespace Selnevel.Jalletor.App.View.Dialog
{
	/// <summary>
	/// 保存ダイアログ。深度合成ツール (004) の DAPSaveFileDialog そのもので、App の呼び出し方
	/// (メインコントローラを渡す) のコンストラクタだけを足す。
	/// </summary>
	public class DAPSaveFileDialog : Selnevel.Jalletor.Jalletor4FocusStackingTool.View.Dialog.DAPSaveFileDialog
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラ</param>
		/// <param name="dialogTitle">ダイアログタイトル</param>
		/// <param name="initialDir">初期フォルダ</param>
		/// <param name="defaultExtension">既定の拡張子</param>
		/// <param name="defaultFileName">既定のファイル名</param>
		/// <param name="useMovieCutName">
		/// 004 の overWritePrompt の位置の値。App が自分で上書きを確かめる変換保存は false、
		/// 確かめないレシピ保存・名前を付けて保存は true を渡し、ダイアログが上書きを確かめる。
		/// </param>
		/// <param name="filter">ファイルフィルタ</param>
		/// <param name="initialFilterIndex">初期フィルタインデックス</param>
		/// <param name="userControl">追加するユーザコントロール</param>
		public DAPSaveFileDialog(DAPController mainController, string dialogTitle, string initialDir, string defaultExtension,
			string defaultFileName, bool useMovieCutName, string filter, int initialFilterIndex,
			Control userControl)
			: base(null, dialogTitle, initialDir, defaultExtension, defaultFileName, useMovieCutName, filter, initialFilterIndex, userControl)
		{
		}
	}
}
