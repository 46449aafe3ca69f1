namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
    /// <summary>
    /// Handler of DPRAWImageView.RenderOverlay: draws over the image in the same render pass.
    /// </summary>
    public delegate void DPRAWImageViewRenderOverlayEventHandler(object sender, DPRAWImageViewRenderOverlayEventArgs e);
}
