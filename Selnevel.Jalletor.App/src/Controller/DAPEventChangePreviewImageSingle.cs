/*
 * Passes a switch to single preview (before or after edit) on to Notify's subscribers. The
 * parameterless Request looks up the current single type through the controller's getter event and
 * hands it to the typed overload, which raises Notify only when there is a subscriber.
 */
using System;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// プレビューを単一表示（編集前/編集後）に切り替えるイベント
	/// </summary>
	public class DAPEventChangePreviewImageSingle : IDAPRequest, IDAPRequest<DAPPreviewSingleType>, IDAPNotify<DAPPreviewSingleType>
	{
		public event Action<DAPPreviewSingleType> Notify;

		private DAPController _ctrl;

		public DAPEventChangePreviewImageSingle(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <summary>
		/// 現在の単一表示種別のまま単一表示に切り替える
		/// </summary>
		public void Request()
		{
			Request(_ctrl.EventGetPreviewImageSingleType.Request());
		}

		/// <summary>
		/// 指定した単一表示種別で単一表示に切り替える
		/// </summary>
		/// <param name="arg">編集前/編集後</param>
		public void Request(DAPPreviewSingleType arg)
		{
			if (Notify != null)
			{
				Notify(arg);
			}
		}
	}
}
