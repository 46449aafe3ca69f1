/*
 * Clears the selection in the image list manager, then raises the select-changed event with no
 * focus and an empty selection. The stored focus ID and the views then follow the cleared state.
 */
using System.Collections.Generic;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 選択中の画像の選択をすべて解除するイベント
	/// </summary>
	public class DAPEventReleaseSelectedThumbnailList : IDAPRequest
	{
		private DAPController _ctrl;

		private DAPJalletorServiceFramework _dsf;

		public DAPEventReleaseSelectedThumbnailList(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			_ctrl = ctrl;
			_dsf = dsf;
		}

		public void Request()
		{
			_dsf.ImageListManager.SetSelectedImageList(new List<DSFImage>());
			_ctrl.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[0]);
		}
	}
}
