/*
 * Contracts for image overlays. Each overlay reports a z-order and whether it reacts to mouse
 * moves, draws itself on a GDI+ Graphics from overlay info, and refreshes from a preview process.
 * A second interface adds drawing through an HDR view controller using native handles.
 */
using System;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.Dsf.HDR;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.CustomControl {
    // ********** インターフェース定義 **********

    public interface IDAPImageOverlay {
        int ZOrder {
            get;
        }
        bool RespondToMouseMove {
            get;
        }
        void Draw(System.Drawing.Graphics g, DAPOverlayInfo overlayInfo);
        void Update(DSFPreviewProcess previewProcess);
    }    

    public interface IDAPImageOverlayForHDRView {
        void DrawForHDRView(DSFHDRViewController controller, IntPtr overlayRender, IntPtr context, DAPOverlayInfo overlayInfo);
    }
}
