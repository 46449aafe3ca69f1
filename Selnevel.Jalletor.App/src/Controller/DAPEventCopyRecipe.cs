/*
 * Copies an image's recipe to the clipboard as serialized bytes. It copies either the whole recipe
 * or only the groups stored in the CopyRecipeCheckedItem setting. The three shorter Request
 * overloads all lead into the four-argument one, passing a null image and, where the dialog flag
 * is left out, true. That method resolves the target image, reads its recipe, may show the
 * selection dialog, and hands the recipe or its group subset to SetRecipeToClipBoard. Both the
 * recipe and any subset recipe are disposed in finally blocks, so the early returns do not skip
 * disposal.
 */
using System;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// レシピデータをクリップボードにコピー実装クラス
	/// </summary>
	public class DAPEventCopyRecipe : IDAPRequest<bool>, IDAPRequest<bool,bool>, IDAPRequest<DSFImage,bool>, IDAPRequest<DSFImage, bool,bool>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;	

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">コントローラ</param>
		public DAPEventCopyRecipe(DAPController ctrl)
		{
			this._ctrl = ctrl;
			
		}

		/// <summary>
		/// レシピデータをクリップボードにコピー処理呼び出し
		/// </summary>
		/// <param name="selectCopy">選択コピーさせる場合にtrueを設定する</param>
		public void Request(bool selectCopy)
		{
			// Passing true for the dialog flag means a select copy made through this overload
			// always asks the user first.
			Request(null,selectCopy, true);
		}

		/// <summary>
		/// レシピデータをクリップボードにコピー処理呼び出し
		/// </summary>
		/// <param name="selectCopy">選択コピーさせる場合にtrueを設定する</param>
		/// <param name="selectCopyWithDialog">ダイアログ表示して選択コピーさせる場合にtrueを設定する</param>
		public void Request(bool selectCopy, bool selectCopyWithDialog)
		{
			Request(null,selectCopy, selectCopyWithDialog);

		}

		/// <summary>
		/// レシピデータをクリップボードにコピー処理呼び出し
		/// </summary>
		/// <param name="image">処理を行う画像</param>
		/// <param name="selectCopy">選択コピーさせる場合にtrueを設定する</param>
		public void Request(DSFImage image,bool selectCopy)
		{
			Request(image, selectCopy,true);
		}

		/// <summary>
		/// レシピデータをクリップボードにコピー処理呼び出し
		/// </summary>
		/// <param name="image">処理を行う画像</param>
		/// <param name="selectCopy">選択コピーさせる場合にtrueを設定する</param>
		/// <param name="selectCopyWithDialog">ダイアログ表示して選択コピーさせる場合にtrueを設定する</param>
		public void Request(DSFImage image, bool selectCopy, bool selectCopyWithDialog)
		{
			if (image == null)
			{
				// A null image means the controller's current apply target is used; if there is
				// none, the copy is skipped without a message.
				image = this._ctrl.EventGetApplyTargetImage.Request(true);
			}
			if (image == null)
			{
				return;
			}

			DSFRecipe recipe = null;
			try
			{
				UInt32 result = 2;
				// result starts at 2 but is overwritten here. An error code ends the copy before
				// the clipboard is touched, and the finally still disposes whatever recipe was
				// returned.
				result = image.GetRecipe(out recipe);
				if (IsError.Invoke(result))
				{
					return;
				}

				// The dialog opens only for a select copy with the dialog flag set, and any result
				// other than OK aborts. Without the dialog, the checked items saved earlier are
				// used as they are.
				if (selectCopy && selectCopyWithDialog)
				{		
					using (var ccd = new DAPCopyRecipeDlg(this._ctrl, recipe, false))
					{
						if (ccd.ShowDialog(DAPMainWindow.Instance) != System.Windows.Forms.DialogResult.OK)
						{			
							return;
						}				
					}
				}
						
				// A plain copy leaves clipboardItems null, so the whole recipe is copied; a select
				// copy converts the stored checked-item setting into group IDs.
				UInt32[] clipboardItems = selectCopy ? Properties.Settings.Default.CopyRecipeCheckedItem.ToUIntArray() : null;
				if (clipboardItems == null)
				{
					SetRecipeToClipBoard(recipe);
				}
				else
				{
					DSFRecipe selectedRecipe = null;
					try
					{
						// The result code is not inspected here. A null selectedRecipe still
						// writes nothing, because SetRecipeToClipBoard returns early on null.
						result = recipe.GetGroupRecipe(clipboardItems, out selectedRecipe);
						SetRecipeToClipBoard(selectedRecipe);
					}
					finally
					{
						if (selectedRecipe != null)
						{
							selectedRecipe.Dispose();
							selectedRecipe = null;
						}
					}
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


		/// <summary>
		/// クリップボードにレシピデータを書き込む。
		/// </summary>
		/// <param name="recipe">レシピ</param>
		private void SetRecipeToClipBoard(DSFRecipe recipe)
		{
			if (recipe == null)
			{
				return;
			}
			Byte[] byteArray = null;
			// The clipboard is written only when GetSerializedData returns zero; on any other code
			// the clipboard keeps its previous contents.
			if (recipe.GetSerializedData(out byteArray) == 0)
			{
				System.Windows.Forms.DataObject dataObject = new System.Windows.Forms.DataObject();
				// The bytes are stored under JALLETORConst.RecipeDataFormat, the same format
				// DAPEventPasteRecipe reads back with Clipboard.GetData.
				dataObject.SetData(JALLETORConst.RecipeDataFormat, byteArray);
				System.Windows.Forms.Clipboard.SetDataObject(dataObject);
			}
		}
	}
}
