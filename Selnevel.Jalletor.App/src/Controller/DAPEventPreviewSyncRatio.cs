using System;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// プレビューの表示倍率同期を切り替えるイベント
	/// </summary>
	public class DAPEventPreviewSyncRatio : IDAPRequest<bool>, IDAPNotify<bool>
	{
		public event Action<bool> Notify;

		private DAPController _ctrl;

		public DAPEventPreviewSyncRatio(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public void Request(bool arg)
		{
			// The controller keeps the state the views read back before they are told.
			_ctrl.PreviewSyncRatio = arg;
			if (Notify != null)
			{
				Notify(arg);
			}
		}
	}
}
