/*
 * Raises Notify with the requested on/off state of the select-state preview and with the mode read
 * from the controller at request time. Callers only choose whether the preview is shown, and
 * nothing happens without subscribers.
 */
using System;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 選択状態情報による比較表示を切り替えるイベント
	/// </summary>
	public class DAPEventChangePreviewImageSelectPreview : IDAPRequest<bool>, IDAPNotify<bool, DAPSelectPreviewMode>
	{
		public event Action<bool, DAPSelectPreviewMode> Notify;

		private DAPController _ctrl;

		public DAPEventChangePreviewImageSelectPreview(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <summary>
		/// 現在の選択状態情報モードのまま表示を切り替える
		/// </summary>
		/// <param name="isSelectPreview">選択状態情報表示を行うか</param>
		public void Request(bool isSelectPreview)
		{
			if (Notify != null)
			{
				Notify(isSelectPreview, _ctrl.EventGetPreviewImageSelectPreviewMode.Request());
			}
		}
	}
}
