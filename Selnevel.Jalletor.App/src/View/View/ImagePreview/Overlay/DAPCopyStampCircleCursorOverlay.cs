/*
 * Draws the brush or copy-stamp cursor at the mouse position in the preview: a circle scaled by
 * the zoom ratio, an optional wider feather ring, and a small crosshair at the copy source. When
 * Failed is set, it draws a filled circle with a diagonal bar instead. Draw does nothing without a
 * mouse position, and it restores the caller's SmoothingMode after switching to anti-aliasing. In
 * part-adjustment mode the circle appears only when the current layer's state check passes and the
 * cursor is not over a visible brush palette.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    public class DAPCopyStampCircleCursorOverlay : IDAPImageOverlay
    {
        /// <summary>コピースタンプ範囲選択状態の表示カーソル半径</summary>
        public const int CopyStampSrcPointCursorSize = 10;

        public DAPCopyStampCircleCursorOverlay()
        {
            Radius = 8;
            // A Feather of -1 means no feather ring, and it is one of the conditions for drawing
            // the source crosshair.
            Feather = -1;
            CirclePen = Pens.White;
            Failed = false;
        }

        public int Radius { get; set; }

        public int Feather { get; set; }

        public Pen CirclePen { get; set; }

        public bool Failed { get; set; }

        public bool IsCircleDraw { get; set; } = false;
        public int ZOrder => 0;

        public bool RespondToMouseMove => true;

		public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
		{
			if (!overlayInfo.MousePositionInClient.HasValue)
			{
				return;
			}

            SmoothingMode backupMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (Failed)
            {
                // クリックしても何もできない時に表示
                DrawFailureCircle(g, overlayInfo);
            }
            else
            {
                // 部分補正時の処理
                DAPImageController prevImageController = DAPLayoutManager.Instance.ImageController;
                DAPToolPaletteBrushView brushView = DAPLayoutManager.Instance.ToolPaletteBrushView;

                bool Incontrol = prevImageController.IsMouseCursorInControl(brushView);
                bool isVisible = brushView.Visible;

                // Outside part-adjustment mode the circle is always drawn; inside it, both the
                // layer check and the palette check must allow it.
                if (prevImageController.isPartAdjustmentMode)
                {
                    // 部分補正をしていない場合は書かない
                    if (prevImageController.PartAdjustmentGetLayoutStateEx(prevImageController.layerArrayIndexNo))
                    {
                        if (Incontrol == false || isVisible == false)
                        {
                            DrawNormalCircle(g, overlayInfo);
                        }
                    }
                }
                else
                {
                    DrawNormalCircle(g, overlayInfo);
                }
            }
            g.SmoothingMode = backupMode;
        }

        public void Update(DSFPreviewProcess previewProcess) { }

        private void DrawNormalCircle(Graphics g, DAPOverlayInfo overlayInfo)
        {
            Point mousePos = overlayInfo.MousePositionInClient.Value;

            // The diameter is Radius*2*Ratio, raised to the minimum size; for example, Radius 8 at
            // Ratio 1.5 gives 24, and the rectangle starts 12 pixels up and left of the mouse.
            int size = JALLETORUtility.ClampMin((int) ((double) this.Radius * 2.0 * overlayInfo.Ratio),
                JALLETORConst.CopyStampCircleCursorMinSize);

            Rectangle normalCircleRect = new Rectangle(
                mousePos.X - size / 2,
                mousePos.Y - size / 2,
                size,
                size);

            Rectangle shadowedCircleRect = normalCircleRect.AddLocation(1);

            // The shadow ellipse is drawn first, so the main pen paints over it where the two
            // overlap.
            g.DrawEllipse(JALLETORConst.CopyStampCircleCursorDropShadowPen, shadowedCircleRect);
            g.DrawEllipse(this.CirclePen, normalCircleRect);

            if (0 < this.Feather)
            {
                // The feather diameter grows by Feather percent; for example, Radius 8, Feather 50
                // and Ratio 1 give 8*1.5*2 = 24.
                int feartherCircleRadiusSize = JALLETORUtility.ClampMin(
                    (int) ((double) this.Radius * (((double) this.Feather + 100.0) / 100.0) * 2.0 * overlayInfo.Ratio),
                    JALLETORConst.CopyStampCircleCursorMinSize);

                Rectangle feartherCircleRect = new Rectangle(
                    mousePos.X - feartherCircleRadiusSize / 2,
                    mousePos.Y - feartherCircleRadiusSize / 2,
                    feartherCircleRadiusSize,
                    feartherCircleRadiusSize);

                Rectangle shadowedFearCircleRect = feartherCircleRect.AddLocation(1);

                g.DrawEllipse(JALLETORConst.CopyStampCircleCursorDropShadowPen, shadowedFearCircleRect);
                g.DrawEllipse(this.CirclePen, feartherCircleRect);
            }

            // The crosshair needs a non-empty source offset, Feather exactly -1, and the very same
            // pen instance as the normal cursor pen; the object casts force a reference
            // comparison, so an equal but separate Pen does not count.
            if (!overlayInfo.CopyStampSrcOffset.IsEmpty && -1 == this.Feather &&
                (object) this.CirclePen == (object) JALLETORConst.CopyStampCircleCursorNormalPen)
            {
                Point srcPoint = mousePos.Addition(overlayInfo.CopyStampSrcOffset);

                Rectangle rect = new Rectangle(
                    srcPoint.X - CopyStampSrcPointCursorSize / 2,
                    srcPoint.Y - CopyStampSrcPointCursorSize / 2,
                    CopyStampSrcPointCursorSize,
                    CopyStampSrcPointCursorSize);

                Point shadowedCrossCenterPoint = srcPoint.Addition(1);
                Rectangle shadowedRect = rect.AddLocation(1);

                g.DrawLine(JALLETORConst.CopyStampCircleCursorDropShadowPen,
                    new Point(shadowedCrossCenterPoint.X, shadowedRect.Top),
                    new Point(shadowedCrossCenterPoint.X, shadowedRect.Bottom));

                g.DrawLine(JALLETORConst.CopyStampCircleCursorDropShadowPen,
                    new Point(shadowedRect.Left, shadowedCrossCenterPoint.Y),
                    new Point(shadowedRect.Right, shadowedCrossCenterPoint.Y));

                g.DrawLine(CirclePen,
                    new Point(srcPoint.X, rect.Top),
                    new Point(srcPoint.X, rect.Bottom));

                g.DrawLine(CirclePen,
                    new Point(rect.Left, srcPoint.Y),
                    new Point(rect.Right, srcPoint.Y));
            }
        }

        private void DrawFailureCircle(Graphics g, DAPOverlayInfo overlayInfo)
        {
            Rectangle circleRect = new Rectangle(
                overlayInfo.MousePositionInClient.Value.X - JALLETORConst.CopyStampFailureCircleRadius,
                overlayInfo.MousePositionInClient.Value.Y - JALLETORConst.CopyStampFailureCircleRadius,
                JALLETORConst.CopyStampFailureCircleRadius * 2,
                JALLETORConst.CopyStampFailureCircleRadius * 2);

            // The bar runs from the 45° point to the -135° point on the circle; with y pointing
            // down, that is bottom-right to top-left through the center.
            Point circleCenter = circleRect.CenterPoint();

            // Circle
            g.FillEllipse(JALLETORConst.CopyStampFailureCircleBodyBrush, circleRect);

            // 斜線
            g.DrawLine(JALLETORConst.CopyStampFailureDiagonalLinePen,
                circleCenter.X + (int) (JALLETORConst.CopyStampFailureCircleRadius * Math.Cos(Math.PI / 4)),
                circleCenter.Y + (int) (JALLETORConst.CopyStampFailureCircleRadius * Math.Sin(Math.PI / 4)),
                circleCenter.X + (int) (JALLETORConst.CopyStampFailureCircleRadius * Math.Cos(-Math.PI * 3 / 4)),
                circleCenter.Y + (int) (JALLETORConst.CopyStampFailureCircleRadius * Math.Sin(-Math.PI * 3 / 4)));

            // Circle編
            g.DrawEllipse(JALLETORConst.CopyStampFailureCircleLinePen, circleRect);

            // A second outline one pixel inside the first thickens the rim inward without growing
            // the circle.
            circleRect.Inflate(-1, -1);
            g.DrawEllipse(JALLETORConst.CopyStampFailureCircleLinePen, circleRect);
        }
    }
}
