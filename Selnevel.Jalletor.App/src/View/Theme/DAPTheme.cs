/*
 * Paints a custom non-client frame for a form: a flat title band, two outline frames, a frame
 * around the client area, the form icon, the minimize, maximize and close buttons, and the caption
 * text. The constructor loads up to five images per element from the application resources into
 * paint controllers and image strips. OnNcPaint asks GetButtonData to pick an image for each
 * caption button from its enabled, pressed and hovered flags, and it narrows the text area by the
 * icon and each drawn button before it draws the text. OnSetRegion resets the window shape to a
 * plain rectangle. The brushes and pens are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Theme.Painting;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;

namespace Selnevel.Jalletor.App.View.Theme
{
    public class DAPTheme : IDisposable
    {
        private DAPPaintController formCaption;

        private DAPPaintController formBorder;

        /// <summary>
        /// Draws the background behind a caption button, using index 0 when hovered and 1 when
        /// pressed, as GetButtonData chooses; normal and disabled buttons get no background.
        /// </summary>
        private DAPPaintController formCaptionButton;

        /// <summary>
        /// Each strip holds up to five images in DrawState order, and GetButtonData's buttonIndex
        /// picks one of them. formRestoreIcon serves both the minimize button of a minimized form
        /// and the maximize button of a maximized form.
        /// </summary>
        private DAPImageStrip formCloseIcon;

        private DAPImageStrip formRestoreIcon;

        private DAPImageStrip formMaximizeIcon;

        private DAPImageStrip formMinimizeIcon;

        private bool formIsTextCentered;
        
        /// <summary>
        /// These suffixes are appended to an icon resource name to load its images, and a suffix's
        /// position is the image index, so buttonIndex 2 selects the image loaded with "_C".
        /// </summary>
        private readonly string[] DrawState = { "_N", "_R", "_C", "_H", "_D" };
        
        private const string FORMBORDER = "FormBorder";

        private const string FORMCAPTION = "FormCaption";

        private const string FORMCAPTIONBTN = "FormCaptionButton";

        private const string CLOSEICON = "Window_Close";
        private const string RESTOREICON = "Window_Reset";
        private const string MAXIMIZEICON = "Window_Max";
        private const string MINIMIZEICON = "Window_Min";

        private const int FORMICON_TOP_PADDING = 2;
        private const int FORMICON_BOTTOM_PADDING = 3;
        
        /// <summary>
        /// These are static, so all theme instances and every painted frame share one set of GDI
        /// objects, and Dispose leaves them alone.
        /// </summary>
        private static Brush windowTitleBarActiveBrush = new SolidBrush(JALLETORConst.WindowTitleBarActiveColor);
        private static Brush windowTitleBarInactiveBrush = new SolidBrush(JALLETORConst.WindowTitleBarInactiveColor);
        private static Pen windowTitleBarActivePen = new Pen(JALLETORConst.WindowTitleBarActiveColor);
        private static Pen windowTitleBarInactivePen = new Pen(JALLETORConst.WindowTitleBarInactiveColor);
        private static Pen formOuterFrameActivePen = new Pen(JALLETORConst.WindowOuterFrameActiveColor);
        private static Pen formOuterFrameInactivePen = new Pen(JALLETORConst.WindowOuterFrameInactiveColor);
        private static Pen menuPen = new Pen(JALLETORConst.MenuBorderLineColor);
        
        private bool disposed;

        /// <summary>
        /// The resource helpers swallow their own lookup failures, so an exception reaching the
        /// catch comes from building the controllers or strips. It is rethrown as
        /// ApplicationException with the original as the inner exception.
        /// </summary>
        public DAPTheme()
        {
            try
            {
                formBorder = new DAPPaintController(getResourceBitmaps(FORMBORDER), new Size(20, 11), new Padding(8, 0, 8, 8));
                formCaption = new DAPPaintController(getResourceBitmaps(FORMCAPTION), new Size(15, 30), new Padding(6, 5, 6, 2));
                formCaptionButton = new DAPPaintController(getResourceBitmaps(FORMCAPTIONBTN), new Size(20, 20), new Padding(0, 0, 0, 0));

                var iconSize = new Size(15, 15);
                formCloseIcon = new DAPImageStrip(true, iconSize, getResourceIcons(CLOSEICON));
                formRestoreIcon = new DAPImageStrip(true, iconSize, getResourceIcons(RESTOREICON));
                formMaximizeIcon = new DAPImageStrip(true, iconSize, getResourceIcons(MAXIMIZEICON));
                formMinimizeIcon = new DAPImageStrip(true, iconSize, getResourceIcons(MINIMIZEICON));
                
                formCloseIcon.TopPadding = FORMICON_TOP_PADDING;
                formCloseIcon.BottomPadding = FORMICON_BOTTOM_PADDING;
                formRestoreIcon.TopPadding = FORMICON_TOP_PADDING;
                formRestoreIcon.BottomPadding = FORMICON_BOTTOM_PADDING;
                formMaximizeIcon.TopPadding = FORMICON_TOP_PADDING;
                formMaximizeIcon.BottomPadding = FORMICON_BOTTOM_PADDING;
                formMinimizeIcon.TopPadding = FORMICON_TOP_PADDING;
                formMinimizeIcon.BottomPadding = FORMICON_BOTTOM_PADDING;
                formIsTextCentered = false;
            }
            catch (Exception exception)
            {
                throw new ApplicationException("Invalid SkinDefinition XML", exception);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The icon strips are released only on the disposing path; the finalizer path just sets
        /// the flag. Each strip is nulled after release, and the flag makes a repeated call return
        /// at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed) return;
            if (disposing)
            {
                if (this.formRestoreIcon != null)
                {
                    this.formRestoreIcon.Dispose();
                    this.formRestoreIcon = null;
                }
                if (this.formMinimizeIcon != null)
                {
                    this.formMinimizeIcon.Dispose();
                    this.formMinimizeIcon = null;
                }
                if (this.formMaximizeIcon != null)
                {
                    this.formMaximizeIcon.Dispose();
                    this.formMaximizeIcon = null;
                }
                if (this.formCloseIcon != null)
                {
                    this.formCloseIcon.Dispose();
                    this.formCloseIcon = null;
                }
            }
            this.disposed = true;
        }

        ~DAPTheme()
        {
            Dispose(false);
        }
        
        /// <summary>
        /// Loads name_0 to name_4. For a missing name ResourceManager.GetObject returns null, and
        /// the cast passes the null through as an entry. A non-Bitmap object throws instead: the
        /// loop stops and the array keeps only the earlier images, e.g. two entries if name_2
        /// fails.
        /// </summary>
        private Bitmap[] getResourceBitmaps(string name)
        {
            var bitmaps = new List<Bitmap>();
            try
            {
                for (var i = 0; i < 5; i++)
                {
                    var resName = name;
                    resName += "_" + i;
                    bitmaps.Add((Bitmap) Resources.ResourceManager.GetObject(resName));
                }
            }
            catch (Exception)
            {
            }

            return bitmaps.ToArray();
        }

        /// <summary>
        /// Works like getResourceBitmaps, but each name is built from DrawState, so entry i is the
        /// image with suffix DrawState[i].
        /// </summary>
        private Bitmap[] getResourceIcons(string name)
        {
            var bitmaps = new List<Bitmap>();
            try
            {
                for (var i = 0; i < 5; i++)
                {
                    var resName = name;
                    resName = resName + DrawState[i];
                    var bmp = (Bitmap) Resources.ResourceManager.GetObject(resName);
                    bitmaps.Add(bmp);
                }
            }
            catch (Exception)
            {
            }

            return bitmaps.ToArray();
        }

        /// <summary>
        /// Checks the states in priority order: disabled, pressed, hovered, normal. A pressed
        /// button on an active window gives icon 2 with background 1. In an inactive window every
        /// enabled state gives icon 3. A disabled button always gives icon 4 and no background
        /// (-1).
        /// </summary>
        private void GetButtonData(DAPCaptionButtonPaintData button, bool active, out int buttonIndex, out int rendererIndex)
        {
            if (!button.Enabled)
            {
                rendererIndex = -1;
                buttonIndex = 4;
                return;
            }

            if (button.Pressed)
            {
                buttonIndex = (active ? 2 : 3);
                rendererIndex = 1;
                return;
            }

            if (button.Hovered)
            {
                buttonIndex = (active ? 1 : 3);
                rendererIndex = 0;
                return;
            }

            buttonIndex = (active ? 0 : 3);
            rendererIndex = -1;
        }
        
        /// <summary>
        /// The old region is disposed only after the new one is assigned, so the form never holds a
        /// disposed region.
        /// </summary>
        public void OnSetRegion(Form form, Size size)
        {
            if (form == null) return;
            
            var lastRegion = form.Region;
            form.Region = new Region(new Rectangle(0, 0, size.Width, size.Height));
            if (lastRegion != null)
            {
                lastRegion.Dispose();
                lastRegion = null;
            }
        }
        
        /// <summary>
        /// Returns true after drawing, or false without drawing when form is null. The window state
        /// is read once here so that the minimize and maximize buttons can choose between their own
        /// icon and the restore icon.
        /// </summary>
        public bool OnNcPaint(Form form, DAPSkinningFormPaintData paintData)
        {
            if (form == null) return false;
            var wasMaximized = form.WindowState == FormWindowState.Maximized;
            var wasMinimized = form.WindowState == FormWindowState.Minimized;
            
            var bounds = paintData.Bounds;
            // Moving the bounds to the origin makes every rectangle below relative to the painted
            // surface's top-left corner.
            bounds.Location = Point.Empty;
            var titleBounds = bounds;
            titleBounds.Height = paintData.Borders.Height + paintData.CaptionHeight;
            var textBounds = titleBounds;
            var borders = paintData.Borders;
            var iconBounds = titleBounds;
            iconBounds.Inflate(-borders.Width, 0); //縦のボーダー幅分小さくする
            iconBounds.Y = iconBounds.Y + borders.Height; //上部のボーダー幅分下にオフセットする
            iconBounds.Height = iconBounds.Height - borders.Height;  //上部のボーダー幅分小さくする

            paintData.Graphics.Clear(DAPConst.ThemeBackColor);
            paintData.Graphics.FillRectangle(paintData.Active ? windowTitleBarActiveBrush : windowTitleBarInactiveBrush, titleBounds);

            // メニューウィンドウを囲む枠を描画する
            var formOuterFrameBounds = new Rectangle(bounds.Location, new Size(bounds.Width - 1, bounds.Height - 1));
            // DrawRectangle's outline reaches one pixel past the width and height, so both are
            // reduced by one to keep the frame inside the surface.
            paintData.Graphics.DrawRectangle(paintData.Active ? formOuterFrameActivePen : formOuterFrameInactivePen, formOuterFrameBounds);

            var titleBarOuterFrameBounds = formOuterFrameBounds;
            titleBarOuterFrameBounds.Inflate(-1, -1);
            paintData.Graphics.DrawRectangle(paintData.Active ? windowTitleBarActivePen : windowTitleBarInactivePen, titleBarOuterFrameBounds);

            // サムネイルビューの枠を描画する
            var thumbnailOuterFrameBounds = new Rectangle(2, titleBounds.Height, bounds.Width - 5, bounds.Height - titleBounds.Height - 3);
            // For an 800 by 600 surface with a 30-pixel title band, this rectangle is (2, 30, 795,
            // 567), so its outline ends at x 797 and y 597, inside both outer frames.
            paintData.Graphics.DrawRectangle(menuPen, thumbnailOuterFrameBounds);

            if (form.Icon != null)
            {
                iconBounds.Size = paintData.IconSize;
                using (var formIcon = new Icon(form.Icon, paintData.IconSize))
                {
                    // Centers the icon vertically in the band, e.g. (30 - 16) / 2 = 7. The text
                    // then starts at the icon's right edge, which already includes the side-border
                    // inset.
                    iconBounds.Y = titleBounds.Y + (titleBounds.Height - iconBounds.Height) / 2;
                    paintData.Graphics.DrawIcon(formIcon, iconBounds);
                    textBounds.X = iconBounds.Right;
                    textBounds.Width -= iconBounds.Right;
                }
            }

            if (paintData.CaptionButtons != null)
            {
                foreach (var button in paintData.CaptionButtons)
                {
                    // A button whose hit-test code is not minimize, maximize or close is skipped
                    // by continue and takes no width from the text area.
                    GetButtonData(button, paintData.Active, out var buttonIndex, out var rendererIndex);

                    var controller = formCaptionButton;
                    DAPImageStrip imageRenderer;
                    switch (button.HitTest)
                    {
                        case NativeDefinitions.HitTest.HTMINBUTTON:
                            imageRenderer = wasMinimized ? formRestoreIcon : formMinimizeIcon;
                            break;
                        case NativeDefinitions.HitTest.HTMAXBUTTON:
                            imageRenderer = wasMaximized ? formRestoreIcon : formMaximizeIcon;
                            break;
                        case NativeDefinitions.HitTest.HTCLOSE:
                            imageRenderer = formCloseIcon;
                            break;
                        default:
                            continue;
                    }

                    if (rendererIndex >= 0)
                    {
                        controller.Draw(paintData.Graphics, button.Bounds, rendererIndex);
                    }

                    var iconbounds = button.Bounds;
                    iconbounds.Y += 1;//アイコンのみ1px下に動かす
                    if (buttonIndex >= 0)
                    {
                        imageRenderer.Draw(paintData.Graphics, buttonIndex, iconbounds);
                    }

                    // Each drawn button removes its width from the text area. For example, an
                    // 800-pixel band with an icon ending at 24 and three 30-pixel buttons leaves
                    // 776 - 90 = 686 pixels for text.
                    textBounds.Width = textBounds.Width - button.Bounds.Width;
                }
            }

            //テキストの描画
            if (!JALLETORExtension.IsNullOrEmpty(paintData.Text) && !textBounds.IsEmpty)
            {                
                TextFormatFlags textFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;
                if (formIsTextCentered)
                {
                    textFlags |= TextFormatFlags.HorizontalCenter;
                }
                
                // A user-chosen UI font overrides the system caption fonts; otherwise
                // small-caption windows get the smaller system caption font.
                var targetFont = JALLETORFont.IsUserFont
                    ? JALLETORFont.DefaultUIFont
                    : paintData.IsSmallCaption
                        ? SystemFonts.SmallCaptionFont
                        : SystemFonts.CaptionFont;

                TextRenderer.DrawText(paintData.Graphics, paintData.Text, targetFont, textBounds,
                    paintData.Active ? JALLETORConst.WindowTitleTextActiveColor : JALLETORConst.WindowTitleTextInactiveColor, textFlags);
            }

            //描画の外部領域をクリップする
            var clip = paintData.Graphics.Clip;
            clip.Exclude(titleBounds);
            paintData.Graphics.Clip = clip;

            // ResetClip removes the clip again, so the Graphics goes back to its caller unclipped.
            paintData.Graphics.ResetClip();

            return true;
        }
    }
}
