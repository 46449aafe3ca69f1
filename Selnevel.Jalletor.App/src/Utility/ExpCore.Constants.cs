/*
 * Result codes of the exposure composite interface, held as uint: 0 is success and 1–4 are
 * specific failures.
 */
namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// 露出合成処理IF のエラー番号を管理します。
    /// </summary>
    public enum ExpHDRCompositeError : uint
    {
        COMPOSITE_ERROR_SUCCESS = 0,                    //成功
        COMPOSITE_ERROR_IMAGE_FILE_NOT_FOUND = 0x01,           //素材となる画像ファイルが見つからない
        COMPOSITE_ERROR_RECIPE_FILE_ALREADY_EXISTS = 0x02,     //作成するレシピフィイルがファイルとして既に存在している
        COMPOSITE_ERROR_CREATE_RECIPE = 0x03,                      //レシピ設定ファイルの作成に失敗した
        COMPOSITE_ERROR_SAVE_RECIPE_FILE = 0x04,                   //レシピ設定ファイルの保存に失敗した
        /// <summary>
        /// 0xFFFFFFFF is the largest uint, far from the small codes, and the unsigned base type
        /// lets it be written without a negative literal.
        /// </summary>
        COMPOSITE_ERROR_UNKNOWN = 0xFFFFFFFF,                      //想定外のエラー
    }
}
