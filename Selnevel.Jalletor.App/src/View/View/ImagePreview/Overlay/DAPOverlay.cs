namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>オーバーレイ共通の定義 (DAPImageController が using static で取り込む)</summary>
    public static class DAPOverlay
    {
    }
}
