/*
 * Picks the images an operation applies to: every selected thumbnail when the change is of any of
 * the three kinds, otherwise only the focused one. The shorter overloads forward to the three-flag
 * form; no arguments counts as every kind, and a single flag is used for all three.
 */
using System.Linq;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 操作を適用する画像の一覧を取得するイベント
	/// </summary>
	public class DAPEventGetApplyTargetImageList : IDAPRequestWithResult<DSFImage[]>, IDAPRequestWithResult<bool, DSFImage[]>,
		IDAPRequestWithResult<bool, bool, bool, DSFImage[]>
	{
		private DAPController _ctrl;

		public DAPEventGetApplyTargetImageList(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <summary>
		/// 選択中の画像すべて（なければフォーカス画像）
		/// </summary>
		public DSFImage[] Request()
		{
			return Request(true, true, true);
		}

		/// <param name="isNormalRecipePropChange">通常のレシピ項目の変更か</param>
		public DSFImage[] Request(bool isNormalRecipePropChange)
		{
			return Request(isNormalRecipePropChange, isNormalRecipePropChange, isNormalRecipePropChange);
		}

		/// <summary>
		/// 変更がいずれかの種類にあたれば選択中の画像すべて、どれにもあたらなければフォーカス画像のみ
		/// </summary>
		/// <param name="isNormalRecipePropChange">通常のレシピ項目の変更か</param>
		/// <param name="isAdvancedRecipePropChange">詳細なレシピ項目の変更か</param>
		/// <param name="isUserInterfacePropChange">画面上の項目の変更か</param>
		/// <returns>対象画像（なければ空）</returns>
		public DSFImage[] Request(bool isNormalRecipePropChange, bool isAdvancedRecipePropChange, bool isUserInterfacePropChange)
		{
			DSFImage focus = _ctrl.FocusThumbnail;
			if (isNormalRecipePropChange || isAdvancedRecipePropChange || isUserInterfacePropChange)
			{
				DSFImage[] selected = _ctrl.EventGetSelectedThumbnailList.Request();
				// A missing or all-null selection falls back to the focus. For example, a
				// selection of [null] with focus F gives [F].
				if (selected != null && selected.Any(i => i != null))
				{
					return selected.Where(i => i != null).ToArray();
				}
			}
			// The result is never null; with no focus it is an empty array.
			return focus == null ? new DSFImage[0] : new DSFImage[] { focus };
		}
	}
}
