namespace Selnevel.Jalletor.App.View
{
	public partial class DAPMainWindow
	{
		/// <summary>
		/// 起動時は選択プレビューではないことを知らせる
		/// (ステータスバーの画像移動ボタン・Home/End・Alt+矢印キーはこの状態を待って有効になる)
		/// </summary>
		private void NotifyMainWindowShownSelectPreview()
		{
			this.mainController.EventChangePreviewImageSelectPreview.Request(false);
		}
	}
}
