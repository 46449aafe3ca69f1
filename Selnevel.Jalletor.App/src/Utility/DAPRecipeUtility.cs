/*
 * Recipe helpers that convert between a list of recipe IDs and a comma-separated string, build the
 * text shown for a recipe entry, commit an image's recipe through a saved batch script, and load
 * or validate a recipe file. Calls into the Dsf library report status as uint codes checked with
 * DPPMWare.IsError. CommitRecipeToFile and GetRecipeData return the first failing code unchanged.
 * Objects created by the library are disposed in finally blocks by the method that owns them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DAPStrings.Properties;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Recipe;
using Selnevel.Jalletor.Dsf.Utility;
using System.IO;
using Selnevel.Jalletor.App.Model;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>レシピに関するユーティリティクラス</summary>
    public static class DAPRecipeUtility
    {
        /// <summary>レシピIDリストを取得する</summary>
        /// <param name="recipeIdString">レシピIDが含まれた文字列</param>
        /// <returns>レシピIDのリスト</returns>
        public static List<uint> GetRecipeIdList(string recipeIdString)
        {
            // Split runs before the emptiness check. An empty string yields one empty piece, which
            // the IsNullOrEmpty test then skips, so the result is an empty list.
            string[] ids = recipeIdString.Split(',');
            List<uint> recipeIdList = new List<uint>();

            if (ids.Length > 0 && !recipeIdString.IsNullOrEmpty())
            {
                foreach (string id in ids)
                {
                    // Each piece must parse as an unsigned number, so "3,7" gives [3, 7], while a
                    // blank piece as in "3,,7" makes uint.Parse throw.
                    uint recipeNo = uint.Parse(id);
                    recipeIdList.Add(recipeNo);
                }
            }

            return recipeIdList;
        }


        /// <summary>レシピIDリスト文字列を取得する </summary>
        /// <param name="recipeIds">レシピID</param>
        /// <returns>レシピIDが含まれた文字列</returns>
        public static string GetRecipeIdSplitString(List<uint> recipeIds)
        {
            // 保存する文字列
            var saveData = new StringBuilder();

            // Commas go only between items, so [3, 7] becomes "3,7". An empty list gives an empty
            // string, which GetRecipeIdList turns back into an empty list.
            recipeIds.ForEach(num =>
            {
                if (saveData.Length > 0)
                {
                    saveData.Append(",");
                }
                saveData.AppendFormat("{0}", num);
            });

            return saveData.ToString();
        }

        /// <summary>レシピ情報からレシピリストのテキスト情報を作成する</summary>
        /// <param name="recipeStrings">レシピ情報</param>
        /// <returns>レシピリストのテキスト</returns>
        /// @date 2012/10/11 @SPEC 2.14：一時レシピ
        public static string CreateDisplayText(Tuple<uint, string, string> recipeStrings)
        {
            if (recipeStrings == null)
                return string.Empty;

            string edit = string.Empty;
            if (!recipeStrings.Item2.IsNullOrEmpty())
            {
                edit = Resources.LOCAL9999;
            }

            // A non-empty Item2 is followed by the LOCAL9999 resource, and a null Item3 is
            // replaced by the LOCAL0782 resource. For example, (1, "A", null) gives "A" +
            // LOCAL9999 + LOCAL0782.
            return recipeStrings.Item2 + edit + (recipeStrings.Item3 ?? Resources.LOCAL0782);
        }

        #region Commit

        /// <summary>レシピファイルを作成する</summary>
        /// <param name="image">レシピを作成する画像</param>
        /// <returns>戻り値</returns>
        public static uint CommitRecipeToFile(DSFImage image)
        {
            if (image == null)
            {
                return 2u;
            }

            DSFFileRecipeScript fileRecipeScript = null;

            try
            {
                uint ret = 2u;

                // レシピスクリプトを作成
                ret = DSFFileRecipeScript.Create(out fileRecipeScript);
                if (DPPMWare.IsError(ret))
                {
                    return ret;
                }

                ret = fileRecipeScript.AddFile(image);
                if (DPPMWare.IsError(ret))
                {
                    return ret;
                }

                // バッチ処理スクリプトファイルを作成
                string tmpFileImageListFolderPath = DSFUtility.GetJALLETOR4TempFolderPath();
                JALLETORUtility.CreateDirectory(tmpFileImageListFolderPath);
                // A fresh GUID name in the temp folder gives each commit its own script file,
                // which is created with the create-new disposition.
                string scriptFile = Path.Combine(tmpFileImageListFolderPath, Guid.NewGuid().ToString());
                ret = fileRecipeScript.SaveScriptFile(scriptFile, DPPMWare.JalletorFileCreateDisposition.JalletorCREATE_NEW);
                if (DPPMWare.IsError(ret))
                {
                    return ret;
                }

                // If the main window does not accept the script, the file is deleted, but the
                // recipe commit below still runs.
                if (DAPMainWindow.Instance.SendBatchData(scriptFile) == false)
                {
                    JALLETORUtility.FileDeleteRetry(scriptFile);
                }

                // 実処理
                ret = image.CommitRecipe();
                if (DPPMWare.IsError(ret))
                {
                    return ret;
                }

                DSFImage[] imageArray = { image };
                DAPCameraSurveyProgram.Instance.SurveySaveOverwrite(imageArray);

            }
            finally
            {
                // The script object is disposed on every exit path, including the early error
                // returns inside the try block.
                if (fileRecipeScript != null)
                {
                    fileRecipeScript.Dispose();
                    fileRecipeScript = null;
                }
            }

            return 0u;
        }

        #endregion

        /// <summary>レシピファイルからレシピデータを取得する</summary>
        /// <param name="recipeFilePath">レシピファイル</param>
        /// <param name="recipe">レシピデータ(出力)</param>
        /// <returns>戻り値</returns>
        public static uint GetRecipeData(string recipeFilePath, out DSFRecipe recipe)
        {
            // recipe is assigned before any return, so the out parameter is always set. On a read
            // failure it still holds the created object, so the caller must dispose it whatever
            // code comes back.
            recipe = null;


            uint ret = 2u;

            // 編集開始レシピの作成
            ret = DSFRecipe.Create(out recipe);
            if (DPPMWare.IsError(ret))
            {
                return ret;
            }

            ret = recipe.ReadFileData(recipeFilePath);
            if (DPPMWare.IsError(ret))
            {
                return ret;
            }

            return 0u;
        }

        /// <summary>指定したパスが有効なレシピファイルかチェックする</summary>
        /// <param name="recipeFilePath">レシピファイルパス</param>
        /// <returns>戻り値</returns>
        /// <remarks>
        /// レシピ取得を流用しているがメモリを開放するため引数の方を括った。
        /// </remarks>
        /// @date 2018/11/20 新規作成。
        public static bool IsValidRecipeFile(string recipeFilePath)
        {
            DSFRecipe recipe = null;
            try
            {
                // A file counts as valid only when both creation and reading succeed. The loaded
                // recipe is discarded and disposed in finally either way.
                uint ret = GetRecipeData(recipeFilePath, out recipe);
                if (DPPMWare.IsError(ret))
                {
                    return false;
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
            return true;
        }

    }
}
