using System.Collections.Generic;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.View.Layout;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 選択編集・画像チェックモードで、選択中の画像の一覧を作り直すイベント
	/// </summary>
	public class DAPEventEnumSelectedThumbnailList : IDAPRequest
	{
		private DAPJalletorServiceFramework _dsf;

		public DAPEventEnumSelectedThumbnailList(DAPJalletorServiceFramework dsf)
		{
			_dsf = dsf;
		}

		public void Request()
		{
			if (DAPLayoutManager.Instance.IsQuickCheckMode)
			{
				_dsf.ImageListManager.ChangeSelectedImageListForQuickCheck();
			}
			else
			{
				// No file joins: the selected images are listed again as they are.
				_dsf.ImageListManager.ChangeSelectedImageListForSelectEdit(new List<string>());
			}
		}
	}
}
