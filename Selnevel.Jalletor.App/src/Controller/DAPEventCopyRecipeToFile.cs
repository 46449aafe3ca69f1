/*
 * Saves the apply-target image's recipe to a file chosen in a save dialog that embeds a
 * recipe-setting control. Request resolves the image, reads its recipe, then loops on the dialog
 * until a write succeeds or the user leaves the dialog. ExecuteCopyRecipeToFile checks that the
 * folder is writable and stores the chosen save method. It then writes either the full recipe or
 * the group subset taken from the CopyRecipeCheckedItem setting. The recipe from Request is
 * disposed in its finally, and any subset recipe in ExecuteCopyRecipeToFile's own finally.
 */
using System;
using Selnevel.Jalletor.Common;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.View.SaveFile;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using System.Windows.Forms;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// レシピデータをファイルとして保存する処理
	/// </summary>
	public class DAPEventCopyRecipeToFile : IDAPRequest, IDAPRequest<DSFImage>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">コントローラ</param>
		public DAPEventCopyRecipeToFile(DAPController ctrl)
		{
			this._ctrl = ctrl;
		}

		/// <summary>
		/// レシピデータをファイルとして保存処理呼び出し
		/// </summary>
		public void Request()
		{
			Request(null);
		}

		/// <summary>
		/// レシピデータをファイルとして保存処理呼び出し
		/// </summary>
		/// <param name="image">処理を行う画像</param>
		public void Request(DSFImage image)
		{
			if (image == null)
			{
				image = this._ctrl.EventGetApplyTargetImage.Request(true);
			}
			if (image == null)
			{
				// Unlike the clipboard copy, a missing target image is reported to the user with a
				// warning.
				DAPMessageBox.Show(Resources.LOCAL0703, MessageBoxIcon.Warning);
				return;
			}

			// ファイル保存先の取得
			DSFRecipe recipe = null;
			try
			{
				UInt32 result = 2;
				result = image.GetRecipe(out recipe);
				if (IsError.Invoke(result))
				{
					DAPMessageBox.ShowWarningSaveFileOrScript(result);
					return;
				}

				String filter = Resources.LOCAL0509;
				// Turns the '|' separated resource filter into NUL separated parts ending in two
				// NULs. For example, "A|B" becomes "A\0B\0\0".
				filter = filter.Replace('|', '\0');
				filter += "\0\0";

				String initialDirectory = DAPExtension.GetOpenSaveFileDialogInitialDirectoryD(Properties.Settings.Default);
				using (var saveRecipeSettingControl = new DAPSaveRecipeSettingControl(_ctrl, "Button", recipe))
				{
					using (var sfd = new DAPSaveFileDialog(this._ctrl, Resources.LOCAL0508, initialDirectory, String.Empty, String.Empty, true, filter, 0, saveRecipeSettingControl))
					{
						// The dialog is shown again after an empty path or a failed write, so the
						// user can choose another location. The loop ends only on a successful
						// write or a non-OK dialog result.
						while (true)
						{
							if (sfd.ShowDialog(DAPMainWindow.Instance) != System.Windows.Forms.DialogResult.OK)
							{
								return;
							}

							String saveFilePath = sfd.GetSelectedFilePath();
							if (!String.IsNullOrEmpty(saveFilePath))
							{
								if (this.ExecuteCopyRecipeToFile(recipe, saveFilePath, saveRecipeSettingControl.CopyRecipeSelectedIndex))
								{
									// The folder is remembered only after a successful save, so
									// failed attempts do not change the next initial directory.
									DAPExtension.SetOpenSaveFileDialogInitialDirectoryD(Properties.Settings.Default, saveFilePath);
									break;
								}
							}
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
		/// レシピのファイル保存処理
		/// </summary>
		/// <param name="recipe">選択画像レシピ</param>
		/// <param name="saveFilePath">保存先ファイルパス</param>
		/// <param name="selectedIndex">保存方法の選択インデックス</param>
		/// <returns>true 保存に成功した / false それ以外</returns>
		private bool ExecuteCopyRecipeToFile(DSFRecipe recipe, String saveFilePath, Int32 selectedIndex)
		{
			// The parent folder is checked rather than the file, since the file need not exist
			// yet. A non-writable folder returns false, and Request shows the dialog again.
			if (!JALLETORUtility.CanWriteFile(JALLETORUtility.GetParentDirectoryPath(saveFilePath)))
			{
				DAPMessageBox.Show(Resources.LOCAL0706, MessageBoxIcon.Warning);
				return false;
			}
			
			// The chosen method is saved before the write, so it is kept even when the write
			// fails.
			Properties.Settings.Default.CopyRecipeSelectedIndex = selectedIndex;
			Properties.Settings.Default.Save();

			// Only index 1 writes the subset built from the checked-item setting; every other
			// index writes the whole recipe.
			UInt32[] copyRecipeFileCheckedItem = (selectedIndex == 1) ? Properties.Settings.Default.CopyRecipeCheckedItem.ToUIntArray() : null;
			UInt32 result = 2;
			try
			{
				if (copyRecipeFileCheckedItem == null)
				{
					result = recipe.WriteFileData(saveFilePath);
					if (IsError.Invoke(result))
					{
						return false;
					}
				}
				else
				{
					DSFRecipe selectedRecipe = null;
					try
					{
						result = recipe.GetGroupRecipe(copyRecipeFileCheckedItem, out selectedRecipe);
						if (IsError.Invoke(result))
						{
							return false;
						}
						// A null subset recipe skips the write but still returns true, since
						// result then holds the non-error code from GetGroupRecipe.
						if (selectedRecipe != null)
						{
							result = selectedRecipe.WriteFileData(saveFilePath);
							if (IsError.Invoke(result))
							{
								return false;
							}
						}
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
				// Each failing step inside the try leaves its error code in result, so this one
				// finally shows the warning for whichever step failed, early returns included.
				if (IsError.Invoke(result))
				{
					DAPMessageBox.ShowWarningSaveFileOrScript(result);
				}
			}

			return true;

		}
	}

}
