/*
 * Copies the recipe between the before and after sides of the controller's apply-target image, in
 * the direction the boolean picks. When the framework reports an error, a message including the
 * image name is shown.
 */
using System;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// レシピデータをビフォーアフター間で入れ替え実装クラス
	/// </summary>
	public class DAPEventSetRecipeBeforeAfter : IDAPRequest<bool>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">コントローラ</param>
		public DAPEventSetRecipeBeforeAfter(DAPController ctrl)
		{
			this._ctrl = ctrl;

		}	

		/// <summary>
		/// レシピデータをビフォーアフター間で入れ替え処理呼び出し
		/// </summary>
		/// <param name="setBeforeToAfter">trueならBefore→After、falseならAfter→Before</param>
		public void Request(bool setBeforeToAfter)
		{
			DSFRecipe recipe = null;
			try
			{
				DSFImage image = this._ctrl.EventGetApplyTargetImage.Request(true);
				// Without a target image there is nothing to copy, so the request ends without a
				// message.
				if (image == null)
				{
					return;
				}
				// true copies before to after and false copies after to before. Both calls act on
				// the image directly; no recipe object is fetched here.
				UInt32 result = setBeforeToAfter ? image.ApplySameImageRecipeFromBeforeToAfter() : image.ApplySameImageRecipeFromAfterToBefore();
				if (IsError.Invoke(result))
				{
					DAPMessageBox.Show(String.Format(Resources.LOCAL1052, image.Name));
				}

			}
			finally
			{
				if (recipe != null)
				{
					recipe.Dispose();
					recipe = null;
				}
			}
		}
	}
}
