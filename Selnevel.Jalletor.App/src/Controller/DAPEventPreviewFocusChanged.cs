/*
 * Moves the controller's focus to a thumbnail ID and tells subscribers which image now has focus.
 */
using System;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// プレビューのフォーカス画像が変わったことを通知するイベント
	/// </summary>
	public class DAPEventPreviewFocusChanged : IDAPRequest<ulong, bool>, IDAPNotify<DSFImage, bool>
	{
		/// <summary>
		/// フォーカス画像、明示的に移動ボタンを押したか
		/// </summary>
		public event Action<DSFImage, bool> Notify;

		private DAPController _ctrl;

		public DAPEventPreviewFocusChanged(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <param name="thumbnailID">フォーカスするサムネイルID</param>
		/// <param name="ensureVisible">明示的に移動ボタンを押したか</param>
		public void Request(ulong thumbnailID, bool ensureVisible)
		{
			_ctrl.FocusThumbnailID = thumbnailID;
			// The image is read back through FocusThumbnail after the ID is set, so listeners get
			// whatever the controller resolves, and that can be null.
			DSFImage image = _ctrl.FocusThumbnail;
			if (Notify != null)
			{
				Notify(image, ensureVisible);
			}
		}
	}
}
