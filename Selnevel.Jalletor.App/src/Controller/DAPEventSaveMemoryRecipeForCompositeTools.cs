/*
 * Writes the in-memory recipe of a source file to a new recipe file and reports the outcome as a
 * code. The codes are 0 for success, 1 when the source is missing, 2 when the destination already
 * exists, 3 when no recipe is obtained, 4 when the write fails, and UInt32.MaxValue for any
 * exception.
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
	public class DAPEventSaveMemoryRecipeForCompositeTools : IDAPRequestWithResult<string, string, UInt32>
	{
		/// <summary>
		/// コントローラ
		/// </summary>
		private DAPController _ctrl;

		public DAPEventSaveMemoryRecipeForCompositeTools(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <summary>
		/// 処理呼出
		/// </summary>
		/// <param name="arg1">対象ファイル</param>
		/// <param name="arg2">レシピ書き込み先ファイル</param>
		/// <returns>処理結果</returns>
		public UInt32 Request(string arg1, string arg2)
		{
			try
			{
				if (!System.IO.File.Exists(arg1))
				{
					return 1; // ファイル1がない
				}

				// An existing destination file is never overwritten.
				if (System.IO.File.Exists(arg2))
				{
					return 2; // ファイル2がある
				}

				UInt32 result = 2;
				DSFRecipe recipe = null;

				// If the file is in the controller's total thumbnail list, its memory recipe is
				// used. Otherwise a newly created recipe is written, so a file that is not loaded
				// still produces a recipe file.
				DSFImage image = _ctrl.TotalThumbnailList.Find(i => i.FullName == arg1);
				if (image != null)
				{
					result = image.GetMemoryRecipe(out recipe);
				}
				else
				{
					result = DSFRecipe.Create(out recipe);
				}

				if (IsError.Invoke(result))
				{
					return 3; // レシピ取得失敗
				}

				result = recipe.WriteFileData(arg2);
				if (IsError.Invoke(result))
				{
					return 4; // ファイル書き込み失敗
				}
			}
			catch
			{
				return UInt32.MaxValue;
			}


			return 0;
		}
	}
}
