/*
 * Reads the recipe stored for a tool-palette tab and applies it to the controller's apply-target
 * images through the batch progress dialog. The recipe is fetched from the framework by tab ID,
 * and a non-zero result ends the request before any image is fetched. The finally disposes
 * whatever recipe was returned.
 */
using System;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Controller.Async;
using Selnevel.Jalletor.App.Controller.AsyncThread;
using Selnevel.Jalletor.App.View.Dialog;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// レシピデータを指定した表示レイヤーへ取得、適用を行う実装クラス
	/// </summary>
	public class DAPEventPasteRecipeFromToolPaletteTab : IDAPRequest<JalletorToolPaletteTabID>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;

		/// <summary>
		/// JALLETORWare
		/// </summary>
		private DAPJalletorServiceFramework _dsf;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">コントローラ</param>
		/// <param name="dsf">JALLETORWare</param>
		public DAPEventPasteRecipeFromToolPaletteTab(DAPController ctrl, DAPJalletorServiceFramework dsf)
		{
			this._ctrl = ctrl;
			this._dsf = dsf;
		}

		/// <summary>
		/// レシピデータを指定した表示レイヤーへ取得、適用を行う
		/// </summary>
		/// <param name="arg">表示レイヤータブID</param>
		public void Request(JalletorToolPaletteTabID arg)
		{
			DSFRecipe recipe = null;
			try
			{
				// レシピ情報取得
				UInt32 result = this._dsf.Dsf.GetToolPaletteTabSettings(arg, out recipe);
				// Any non-zero code stops the paste without a message to the user.
				if (result != 0)
				{
					return;
				}

				// The target list is fetched only after the tab's recipe has been read. The three
				// true flags match those used by the clipboard and file paste events.
				DSFImage[] totalImageList = _ctrl.EventGetApplyTargetImageList.Request(true, true, true);

				using (var batchTaskProgressDlg = new DAPBatchTaskProgressDlg(this._ctrl, recipe, totalImageList))
				{
					batchTaskProgressDlg.ShowDialog(Resources.LOCAL1052);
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
