/*
 * Broadcasts changes to the pin and candidate display. Both overloads raise Notify with the on/off
 * flag and a compare direction. The third argument is true when the caller chose the direction and
 * false when it was read back from the controller's current setting.
 */
using System;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// ピン＆候補表示を切り替えるイベント
	/// </summary>
	public class DAPEventChangePreviewImagePinCandidate : IDAPRequest<bool>, IDAPRequest<bool, DAPPreviewPinCandidateType>,
		IDAPNotify<bool, DAPPreviewPinCandidateType, bool>
	{
		/// <summary>
		/// ピン＆候補表示の有無、比較方向、比較方向を変えたかどうか
		/// </summary>
		public event Action<bool, DAPPreviewPinCandidateType, bool> Notify;

		private DAPController _ctrl;

		public DAPEventChangePreviewImagePinCandidate(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <summary>
		/// 比較方向を変えずにピン＆候補表示を切り替える
		/// </summary>
		/// <param name="enablePin">ピン＆候補表示を行うか</param>
		public void Request(bool enablePin)
		{
			if (Notify != null)
			{
				// The direction comes from the controller's getter event at the time of the
				// request, so listeners get the current one unchanged.
				Notify(enablePin, _ctrl.EventGetPreviewImagePinCandidateType.Request(), false);
			}
		}

		/// <summary>
		/// 比較方向を指定してピン＆候補表示を切り替える
		/// </summary>
		/// <param name="enablePin">ピン＆候補表示を行うか</param>
		/// <param name="previewPinCandidateType">比較方向</param>
		public void Request(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType)
		{
			if (Notify != null)
			{
				Notify(enablePin, previewPinCandidateType, true);
			}
		}
	}
}
