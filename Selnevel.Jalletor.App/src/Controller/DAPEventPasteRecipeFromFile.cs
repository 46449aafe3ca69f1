/*
 * Loads a recipe from a file the user picks and applies it, through the batch progress dialog, to
 * one image or to the controller's apply-target list. The controller's IsShowingModalDialog flag
 * is set before the open dialog appears. The finally clears it and disposes the recipe on every
 * exit, including a cancel.
 */
using System;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System.Windows.Forms;
using System.IO;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Controller.Async;
using Selnevel.Jalletor.App.Controller.AsyncThread;
using Selnevel.Jalletor.App.View.Dialog;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// レシピデータをファイルから取得、適用実装クラス
	/// </summary>
	public class DAPEventPasteRecipeFromFile : IDAPRequest, IDAPRequest<DSFImage>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">コントローラ</param>
		public DAPEventPasteRecipeFromFile(DAPController ctrl)
		{
			this._ctrl = ctrl;
		}

		/// <summary>
		/// レシピデータを適用処理呼び出し
		/// </summary>
		public void Request()
		{
			Request(null);
		}

		/// <summary>
		/// レシピデータを適用処理呼び出し
		/// </summary>
		/// <param name="image">処理を行う画像</param>
		public void Request(DSFImage image)
		{
			// 引数で画像が渡されていないときは、コントローラから取得する
			DSFImage[] totalImageList = (image != null) ? new DSFImage[] { image } : this._ctrl.EventGetApplyTargetImageList.Request(true, true, true);

			// ファイル取得先データ取得
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				// The flag is set before any dialog appears and cleared only in the finally, so it
				// is reset even when loading throws.
				_ctrl.IsShowingModalDialog = true;
				ofd.Filter = Resources.LOCAL0509;
				DSFRecipe recipe = null;
				
				try
				{
					String filePath = String.Empty;
					// Loops until a file loads. After a failed load, the dialog reopens in that
					// file's folder with its name preselected; cancelling returns without applying
					// anything.
					while (true)
					{
						// On the first pass filePath is empty, so the saved initial directory is
						// used.
						ofd.InitialDirectory = (String.IsNullOrEmpty(filePath)) ? DAPExtension.GetOpenSaveFileDialogInitialDirectoryD(Properties.Settings.Default) : JALLETORUtility.GetParentDirectoryPath(filePath);
						ofd.FileName = (String.IsNullOrEmpty(filePath)) ? String.Empty : Path.GetFileName(filePath);
						if (ofd.ShowDialog() != DialogResult.OK)
						{
							return;
						}
						filePath = ofd.FileName;
						UInt32 result = DAPRecipeUtility.GetRecipeData(filePath, out recipe);
						// A failed load shows a warning naming the file and goes round the loop
						// again.
						if (IsError.Invoke(result))
						{
							DAPMessageBox.Show(String.Format(Resources.LOCAL0876, Path.GetFileName(filePath)), MessageBoxIcon.Warning);
						}
						else
						{
							break;
						}
					}
					
					using (var dlg = new DAPBatchTaskProgressDlg(this._ctrl, recipe, totalImageList))
					{
						dlg.ShowDialog(Resources.LOCAL1052);
					}
					
					// The folder is saved only after the batch dialog returns, so cancelling the
					// open dialog leaves the remembered folder unchanged.
					DAPExtension.SetOpenSaveFileDialogInitialDirectoryD(Properties.Settings.Default, ofd.FileName);
				}
				finally
				{
					if (recipe != null)
					{
						recipe.Dispose();
						recipe = null;
					}
					_ctrl.IsShowingModalDialog = false;
				}
			}
		}
	}
}
