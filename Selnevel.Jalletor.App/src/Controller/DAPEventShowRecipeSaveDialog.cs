/*
 * Asks the user, image by image, whether to save recipes that were modified but not saved before
 * an action such as a folder change goes ahead. The shorter overloads all reach the five-argument
 * Request. It collects candidate images and prompts through DAPFileSaveAdditionRecipeDlg unless
 * the settings say to save everything. It saves the accepted images through EventSaveOverwrite and
 * can revert the declined ones. The controller's folder-changing flag is raised at the start and
 * lowered at the end, and background auto-saves are waited for before any modified flag is read.
 * It returns false when the user cancels or the overwrite save fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DAPStrings.Properties;
using System.Windows.Forms;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// レシピ自動保存確認ダイアログ実装クラス
	/// </summary>
	public class DAPEventShowRecipeSaveDialog : IDAPRequestWithResult<bool>, IDAPRequestWithResult<bool, bool>,
		IDAPRequestWithResult<DSFImage[], bool, TreeNode, bool, bool, bool>,
		IDAPRequestWithResult<TreeNode, bool>, IDAPRequestWithResult<TreeNode,TreeNode,bool>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">コントローラ</param>
		public DAPEventShowRecipeSaveDialog(DAPController ctrl)
		{
			this._ctrl = ctrl;
			
		}

		/// <summary>
		/// レシピ自動保存確認ダイアログ処理
		/// </summary>
		/// <returns>処理結果 - false : 未確定の編集が残っていて続行できない</returns>
		public bool Request()
		{
			return Request(null, false, null, true, false);
		}

		/// <summary>
		/// レシピ自動保存確認ダイアログ処理
		/// </summary>
		/// <param name="showCancelButton">showCancelButton</param>
		/// <returns>処理結果 - false : 未確定の編集が残っていて続行できない</returns>
		public bool Request(bool showCancelButton)
		{
			return Request(null, false, null, showCancelButton, false);
		}

		/// <summary>
		///  レシピを保存せずに移行する確認ダイアログを表示呼出処理
		/// </summary>
		/// <param name="sourceNode">移動元のツリーノード</param>
		/// <param name="destNode">移動先のツリーノード</param>
		/// <returns>true OKボタン押下  / false  キャンセルボタン押下</returns>
		public bool Request(TreeNode sourceNode, TreeNode destNode)
		{
			if (sourceNode != null && destNode != null)
			{
				String sourcePath = sourceNode.GetRealPath();
				String destPath = destNode.GetRealPath();
				// A source and destination with the same real path need no prompt, so this returns
				// true at once.
				if (sourcePath == destPath)
				{
					return true;
				}
			}
			return Request(null, false, null, true, false);
		}

		/// <summary>
		///  レシピを保存せずに移行する確認ダイアログを表示呼出処理
		/// </summary>
		/// <param name="targetNode">移動先のツリーノード</param>
		/// <returns>true OKボタン押下  / false  キャンセルボタン押下</returns>
		public bool Request(TreeNode targetNode)
		{
			return Request(null, false, targetNode, true, false);
		}

		/// <summary>
		/// レシピ保存処理呼出
		/// </summary>
		/// <param name="arg1">対象画像</param>
		/// <param name="arg2">対象画像が子画像を含んだリストかどうか</param>
		/// <param name="targetNode">移動先のツリーノード</param>
		/// <param name="showCancelButton">キャンセルボタンを表示するかどうか</param>
		/// <param name="revertUnsavedImageRecipe">保存しなかったレシピを元に戻すかどうか</param>
		/// <returns>処理結果 - false : 未確定の編集が残っていて続行できない</returns>
		public bool Request(DSFImage[] arg1, bool arg2, TreeNode targetNode = null, bool showCancelButton = true, bool revertUnsavedImageRecipe = false)
		{
			_ctrl.EventApplyFolderChanging.Request(true);
			DAPAutoSaveController.Instance.WaitForAllRequestsToSaveImageInBackgroundToBeCompleted();

			// OKかキャンセル（続行できない）
			bool result = true;
			List<DSFImage> thumbnailList = new List<DSFImage>();
			// A null image array means every image in the controller's sorted total thumbnail
			// list.
			if (arg1 == null)
			{

				// null は全画像のとき
				thumbnailList.AddRange(_ctrl.SortedTotalThumbnailList);
			}
			else
			{
				// With arg2 set, each image's child is added right after it; for example, [A, B]
				// where A has child A2 becomes [A, A2, B]. Null entries are skipped.
				if (arg2)
				{
					Array.ForEach(arg1, image =>
						{
							if (image != null)
							{
								thumbnailList.Add(image);
								DSFImage child = image.Child;
								if (child != null)
								{
									thumbnailList.Add(child);
								}
							}
						});
				}
				else
				{
					thumbnailList.AddRange(arg1);
				}
			}

			// Candidates are the non-null images whose modification is not stopped and whose
			// recipe is modified.
			List<DSFImage> recipeModifiedList = thumbnailList.FindAll(image => image != null &&
                                                                        !image.IsModificationStopped &&
			                                                            image.IsRecipeModified);
			List<DSFImage> saveRecipeList = new List<DSFImage>();
			List<DSFImage> unSaveImageList = new List<DSFImage>();

			string targetFullPath = targetNode.GetRealPath();

			for (int i = 0 ; i < recipeModifiedList.Count ; i++)
			{
				DSFImage image = recipeModifiedList[i];
				if (image != null)
				{
					// With a target path, images whose parent directory does not start with that
					// path are skipped; this is a plain string prefix test.
					if (!targetFullPath.IsNullOrEmpty())
					{
						string parentDirectory = JALLETORUtility.GetParentDirectoryPath(image.FullName);
						if (!parentDirectory.StartsWith(targetFullPath))
						{
							continue;
						}
					}
				}
				else
				{
					continue;
				}
				string name = image.GetFullName();
				if (image != null)
				{
					// When a collection is selected, images whose file does not exist on disk are
					// not offered for saving.
					if (_ctrl.IsCollectionSelected == false || System.IO.File.Exists(name))
					{
						// A SettingDlgRecipeSave value of 1 adds each qualifying candidate to the
						// save list without showing the dialog.
						if (Properties.Settings.Default.SettingDlgRecipeSave == 1)
						{
							//全て保存とする
							saveRecipeList.Add(recipeModifiedList[i]);
							continue;
						}
						
						using (DAPFileSaveAdditionRecipeDlg dlg = new DAPFileSaveAdditionRecipeDlg(_ctrl, recipeModifiedList[i].Name))
						{
							dlg.CancelButtonVisible = showCancelButton;
							dlg.ShowDialog();
							
							//キャンセルを押した場合、ここで終了
							if (dlg.Result == DAPRecipeResultType.Cancel)
							{
								// Cancel stops the loop and makes the request return false;
								// nothing collected so far is saved or reverted.
								result = false;
								break;
							}

							//保存しない場合、何もせずに続行
							bool isAllRequested = false;
							DAPRecipeResultType result_dlg = dlg.Result;
							switch (result_dlg)
							{
								case DAPRecipeResultType.Yes:
									//保存を一つ行うという意味
									saveRecipeList.Add(recipeModifiedList[i]);
									break;
								case DAPRecipeResultType.No:
									unSaveImageList.Add(recipeModifiedList[i]);
									break;
								// YesAll and NoAll add the current candidate and every later one
								// at once, then stop the loop; for example, at i = 2 of 5, items 2
								// to 4 are added. The later items are added without the
								// target-path and file-exists checks.
								case DAPRecipeResultType.YesAll:
									//保存を全てに行うという意味
									for (int j = i; j < recipeModifiedList.Count; j++)
									{
										saveRecipeList.Add(recipeModifiedList[j]);
									}
									isAllRequested = true;
									break;
								case DAPRecipeResultType.NoAll:
									for (int j = i; j < recipeModifiedList.Count; j++)
									{
										unSaveImageList.Add(recipeModifiedList[j]);
									}
									isAllRequested = true;
									break;
							}
							if (isAllRequested)
							{
								break;
							}

						}
					}
				}
			}
		
			if (result)
			{
				// 「はい」を選択された全てのレシピを保存
				if (saveRecipeList.Count > 0)
				{
					// A failed overwrite save makes the result false, but the revert step below
					// still runs.
					if (!_ctrl.EventSaveOverwrite.Request(saveRecipeList.ToArray(), false))
					{
						result = false;
					}
				}

				if (revertUnsavedImageRecipe)
				{

					if (unSaveImageList.Count > 0)
					{
						// The revert runs through the heavy-process dialog's ExecuteAsModal, sized
						// to the main window's bounds.
						Action action = new Action(() =>
							{
								unSaveImageList.ForEach(i => i.RevertRecipeToLastSaved());
							});

						using (var terminateDialog = new DAPExecuteHeavyProcessDialog(_ctrl, DAPMainWindow.Instance.Bounds, action))
						{
							terminateDialog.ExecuteAsModal();
						}
					}

				}

				
			}
			// The flag is lowered on both the cancel path and the normal path before the result is
			// returned.
			_ctrl.EventApplyFolderChanging.Request(false);

			return result;
		}
	}
}
