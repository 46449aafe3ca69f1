/*
 * Supplies the application's custom mouse cursors as lazily created, cached static properties.
 * Each getter checks its private backing field and, on first access only, builds a Cursor from a
 * byte-array resource wrapped in a MemoryStream, stores it, and returns that same instance on
 * every later call. HideCursor differs: it builds an invisible cursor at runtime from a one-pixel
 * transparent bitmap instead of loading a resource. The cached cursors live for the life of the
 * class, and no member here disposes them.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.View
{
    /// <summary>
    /// カーソル画像群
    /// </summary>
    public static class DAPCursors
    {
        /// <summary>
        /// Backing field for MoveImageCursor; null until the getter first runs, after which it
        /// holds the shared instance.
        /// </summary>
        private static Cursor _MoveImageCursor;
        /// <summary>
        /// 画像移動カーソル
        /// </summary>
        public static Cursor MoveImageCursor
        {
            get
            {
                // Only the first access creates the cursor, so every caller shares one object and
                // none should dispose it, or the other users would lose their cursor.
                if (_MoveImageCursor == null)
                {
                    // The Cursor is constructed while the stream is open and reads the resource
                    // bytes there; the stream is released when the using block ends.
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_MOVE_IMAGE))
                    {
                        _MoveImageCursor = new Cursor(ms);
                    }

                }
                return _MoveImageCursor;
            }
        }

        /// <summary>
        /// Backing field for DropperCursor, loaded from CUR_CLICK_OK; it pairs with
        /// DropperNGCursor, which loads CUR_CLICK_NG by the same pattern.
        /// </summary>
        private static Cursor _DropperCursor = null;
        /// <summary>
        /// ホワイトバランススポイトカーソル
        /// </summary>
        public static Cursor DropperCursor
        {
            get
            {
                if (_DropperCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_CLICK_OK))
                    {
                        _DropperCursor = new Cursor(ms);
                    }
                }
                return _DropperCursor;
            }
        }

        private static Cursor _DropperNGCursor;
        /// <summary>
        /// ホワイトバランススポイトカーソル
        /// </summary>
        public static Cursor DropperNGCursor
        {
            get
            {
                if (_DropperNGCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_CLICK_NG))
                    {
                        _DropperNGCursor = new Cursor(ms);
                    }
                }
                return _DropperNGCursor;
            }
        }

        private static Cursor _NavigateCursor;
        /// <summary>
        /// 移動位置選択カーソル
        /// </summary>
        public static Cursor NavigateCursor
        {
            get
            {
                if (_NavigateCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_NAVIGATE_POINT))
                    {
                        _NavigateCursor = new Cursor(ms);
                    }
                }
                return _NavigateCursor;
            }
        }

        /// <summary>
        /// Written with the fully qualified System.Windows.Forms.Cursor type, which is the same
        /// Cursor type as the other fields.
        /// </summary>
        private static System.Windows.Forms.Cursor _StampPointCursor;
        /// <summary>
        /// 焼きつけずれカーソル
        /// </summary>
        public static System.Windows.Forms.Cursor StampPointCursor
        {
            get
            {
                if (_StampPointCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_STAMP_POINT))
                    {
                        _StampPointCursor = new Cursor(ms);
                    }
                }
                return _StampPointCursor;
            }
        }

        private static Cursor _MoveCropAreaCursor;
        /// <summary>
        /// クロップ範囲移動カーソル
        /// </summary>
        public static Cursor MoveCropAreaCursor
        {
            get
            {
                if (_MoveCropAreaCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_MOVE_CROPAREA))
                    {
                        _MoveCropAreaCursor = new Cursor(ms);
                    }
                }
                return _MoveCropAreaCursor;
            }
        }

        private static Cursor _RotateImageCursor;
        /// <summary>
        /// 傾き調整カーソル
        /// </summary>
        public static Cursor RotateImageCursor
        {
            get
            {
                if (_RotateImageCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_ROTATE_IMAGE))
                    {
                        _RotateImageCursor = new Cursor(ms);
                    }
                }
                return _RotateImageCursor;
            }
        }

        /// <summary>
        /// Backing field for CameraDropperCursor, the CUR_CAM_CLICK_OK counterpart of
        /// DropperCursor; CameraDropperNGCursor loads CUR_CAM_CLICK_NG.
        /// </summary>
        private static Cursor _CameraDropperCursor = null;
        /// <summary>
        /// ホワイトバランススポイトカーソル
        /// </summary>
        public static Cursor CameraDropperCursor
        {
            get
            {
                if (_CameraDropperCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_CAM_CLICK_OK))
                    {
                        _CameraDropperCursor = new Cursor(ms);
                    }
                }
                return _CameraDropperCursor;
            }
        }

        private static Cursor _CameraDropperNGCursor;
        /// <summary>
        /// ホワイトバランススポイトカーソル
        /// </summary>
        public static Cursor CameraDropperNGCursor
        {
            get
            {
                if (_CameraDropperNGCursor == null)
                {
                    using (MemoryStream ms = new MemoryStream(Resources.CUR_CAM_CLICK_NG))
                    {
                        _CameraDropperNGCursor = new Cursor(ms);
                    }
                }
                return _CameraDropperNGCursor;
            }
        }

        /// <summary>
        /// Backing field for HideCursor; unlike the others it is filled from a generated bitmap
        /// rather than a resource.
        /// </summary>
        private static Cursor _HideDummyCursor = null;
        /// <summary>
        /// カーソル非表示カーソル
        /// </summary>
        public static Cursor HideCursor
        {
            get
            {
                if (_HideDummyCursor == null)
                {
                    // A 1x1 bitmap is enough, since the cursor only has to draw nothing.
                    Bitmap bmp = new Bitmap(1, 1);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        // Fill the single pixel black so MakeTransparent has a known color to
                        // clear.
                        g.FillRectangle(Brushes.Black, g.VisibleClipBounds);
                        g.Dispose();

                        // With no argument MakeTransparent uses the bottom-left pixel's color as
                        // the transparent color; here that is the only pixel, so the whole image
                        // becomes transparent.
                        bmp.MakeTransparent();
                        // GetHicon turns the bitmap into an icon handle, and Icon.FromHandle wraps
                        // it so its handle can be passed to the Cursor constructor.
                        Icon icon = Icon.FromHandle(bmp.GetHicon());

                        if (icon != null)
                        {
                            _HideDummyCursor = new Cursor(icon.Handle);
                        }
                    }
                }
                // If no icon was created the field stays null, so null is returned and the next
                // access tries again.
                return _HideDummyCursor;
            }
        }
    }
}
