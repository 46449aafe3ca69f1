/*
 * Applies a recipe held on the clipboard to one given image or to the controller's apply-target
 * list. The bytes are read under the same format DAPEventCopyRecipe writes and turned into a
 * DSFRecipe. That recipe and the images go to a batch progress dialog, which does the applying,
 * and the recipe is disposed once the dialog closes.
 */
using System;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Controller.Async;
using Selnevel.Jalletor.App.Controller.AsyncThread;
using Selnevel.Jalletor.App.View.Dialog;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// レシピデータを適用実装クラス
	/// </summary>
	public class DAPEventPasteRecipe : IDAPRequest, IDAPRequest<DSFImage>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">コントローラ</param>
		public DAPEventPasteRecipe(DAPController ctrl)
		{
			this._ctrl = ctrl;
		}

		/// <summary>
		/// クリップボードのレシピデータを対象画像に適用
		/// </summary>
		public void Request()
		{
			Request(null);
		}

		/// <summary>
		/// クリップボードのレシピデータを対象画像に適用
		/// </summary>
		/// <param name="image">対象画像</param>
		public void Request(DSFImage image)
		{
			// 引数で画像が渡されていないときは、コントローラから取得する
			DSFImage[] totalImageList = (image != null) ? new DSFImage[] { image } : this._ctrl.EventGetApplyTargetImageList.Request(true, true, true);

			Byte[] byteArray = null;
			try
			{
				// Any exception from clipboard access is swallowed, so missing or unreadable data
				// simply leaves byteArray null.
				byteArray = Clipboard.GetData(JALLETORConst.RecipeDataFormat) as byte[];
			}
			catch
			{
				// クリップボードにデータが格納できていない場合はnull、を取得、は正常とする
			}
			DSFRecipe recipe = null;
			try
			{
				// The return code of Create is not checked here; the progress dialog receives
				// whatever recipe Create produced.
				DSFRecipe.Create(byteArray, out recipe);

				using (var dlg = new DAPBatchTaskProgressDlg(this._ctrl, recipe, totalImageList))
				{
					dlg.ShowDialog(Resources.LOCAL1052);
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
