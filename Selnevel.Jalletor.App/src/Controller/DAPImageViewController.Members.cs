/*
 * Holds a view's image controllers in display order, together with the saved before-edit preview
 * process, and runs batch operations over that list. Clear, icon and frame updates walk the whole
 * list. GetImageControllersForHasFocus is the filter other parts use to reach only the controllers
 * showing the focus image.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 画像ビューコントローラの、ビューに並べた画像コントローラの一覧とその一括操作
	/// </summary>
	public partial class DAPImageViewController
	{
		/// <summary>ビューに並べた画像コントローラ (表示順)</summary>
		public List<DAPImageController> imageControllerList = new List<DAPImageController>();

		/// <summary>比較表示で保持している編集前 (Before) のプレビュー処理</summary>
		public DSFPreviewProcess savedBeforePreviewProcess;

		/// <summary>
		/// ビューに並べたすべての画像コントローラ
		/// </summary>
		/// <returns>画像コントローラの配列 (表示順)</returns>
		public DAPImageController[] GetAllImageControllers()
		{
			return this.imageControllerList.ToArray();
		}

		/// <summary>
		/// フォーカス画像を表示している画像コントローラ
		/// </summary>
		/// <returns>画像コントローラの配列 (表示順)</returns>
		public DAPImageController[] GetImageControllersForHasFocus()
		{
			// Null entries are skipped here. An empty array means no controller shows the focus
			// image.
			return this.imageControllerList.Where(ic => ic != null && ic.HasFocusImage).ToArray();
		}

		/// <summary>
		/// すべての画像のピン/比較候補アイコンを消す
		/// </summary>
		public void ClearPreviewPinCandidateOverlay()
		{
			this.imageControllerList.ForEach(ic => ic.SetPinCandidateState(false, false));
		}

		/// <summary>
		/// すべての画像の比較セパレータを消す
		/// </summary>
		public void ClearImageSeparaterOverlay()
		{
			this.imageControllerList.ForEach(ic => ic.SetImageSeparaterState(DockStyle.None));
		}

		/// <summary>
		/// 選択プレビューのフォーカス枠・選択枠を更新する
		/// (画像内の枠は消し、フォーカス画像を表示している画像にフォーカス枠、選択画像に選択枠を出す)
		/// </summary>
		/// <param name="thumbnailID">フォーカス画像のサムネイルID</param>
		private void UpdateSelectPreviewFocusSelectOverlay(ulong thumbnailID)
		{
			this.imageControllerList.ForEach(ic =>
			{
				ulong ictid = ic.GetThumbnailID();
				// Both frames are first cleared with the second argument true, then set again with
				// it false.
				ic.SetFocusState(false, true);
				ic.SetSelectState(false, true);
				// A focus frame needs both a thumbnail ID match and EventIsFocusImage confirming
				// that ID. The select frame depends only on EventIsSelectImage.
				ic.SetFocusState(ictid == thumbnailID && EventIsFocusImage.Request(ictid), false);
				ic.SetSelectState(EventIsSelectImage.Request(ictid), false);
			});
		}
	}
}
