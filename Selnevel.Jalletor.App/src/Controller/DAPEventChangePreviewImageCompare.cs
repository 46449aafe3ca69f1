/*
 * Passes a switch of the preview to compare display on to Notify's subscribers. The parameterless
 * Request reads the current compare type through the controller's getter event and forwards it, so
 * both overloads end in the same notification.
 */
using System;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// プレビューを比較表示に切り替えるイベント
	/// </summary>
	public class DAPEventChangePreviewImageCompare : IDAPRequest, IDAPRequest<DAPPreviewCompareType>, IDAPNotify<DAPPreviewCompareType>
	{
		public event Action<DAPPreviewCompareType> Notify;

		private DAPController _ctrl;

		public DAPEventChangePreviewImageCompare(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <summary>
		/// 現在の比較種別のまま比較表示に切り替える
		/// </summary>
		public void Request()
		{
			Request(_ctrl.EventGetPreviewImageCompareType.Request());
		}

		/// <summary>
		/// 指定した比較種別で比較表示に切り替える
		/// </summary>
		/// <param name="arg">比較種別</param>
		public void Request(DAPPreviewCompareType arg)
		{
			// Nothing happens when no one has subscribed.
			if (Notify != null)
			{
				Notify(arg);
			}
		}
	}
}
