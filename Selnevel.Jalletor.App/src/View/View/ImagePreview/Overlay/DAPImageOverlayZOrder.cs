namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// 画像オーバーレイの重なり順（大きいほど手前に描画される）
    /// </summary>
    public enum DAPImageOverlayZOrder
    {
        /// <summary>レシピ・撮影情報の文字（ファイル名(6)より手前）</summary>
        Recipe = 7,
    }
}
