using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;

namespace Selnevel.Jalletor.App.View.Dialog
{
    /// <summary>
    /// 環境設定ダイアログがプレビューの表示項目 (現像情報) だけを送るときの要求。
    /// </summary>
    internal static class DAPPreviewPropertyRequestExtension
    {
        /// <summary>
        /// 現像情報の表示項目だけを送り、プレビューを更新させる。Exif の表示項目 (null) はそのまま残る。
        /// </summary>
        /// <param name="previewPropertyInfoEvent">プレビュー表示項目の設定イベント</param>
        /// <param name="previewPropertyType">表示する種類</param>
        /// <param name="previewPropertyRecipe">現像情報の表示項目 (ID の並び)</param>
        public static void Request(this DAPEventRequestNotify<DAPPreviewPropertyType, string, string, bool> previewPropertyInfoEvent,
            DAPPreviewPropertyType previewPropertyType, string previewPropertyRecipe)
        {
            previewPropertyInfoEvent.Request(previewPropertyType, previewPropertyRecipe, null, true);
        }
    }
}
