/*
 * Shows a borderless window, absent from the taskbar, that draws a Bitmap with per-pixel alpha at
 * a screen position and lets mouse input pass through to the windows below. The constructor only
 * stores the image, start position and offset. On Load the window is sized to the image and moved
 * to start position plus offset through the overridden Location, and then the image is pushed to
 * the screen with UpdateLayeredWindow. Location and SetLayerWindow both add positionOffset to the
 * start position, so both steps place the window at the same point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Selnevel.Jalletor.Common.Win32;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// 仮ドラッグウィンドウクラスです。
    /// </summary>
    public class DAPDraggingWindow : Form
    {
        /// <summary>
        /// Set once by the constructor. It must not be null, because Load reads its width and
        /// height.
        /// </summary>
        private readonly Bitmap dragImage = null;
        private IContainer components;

        /// <summary>
        /// 仮ドラッグウィンドウ開始時の位置。
        /// </summary>
        private Point startUpPos = Point.Empty;

        /// <summary>
        /// 保持する画像からのオフセット。
        /// </summary>
        private Point positionOffset = Point.Empty;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="img">
        /// 親画面から表示したいと渡されたBitmap画像(画像は、クローン登録されているBitmapなので、
        /// 本クラスを呼出した側が、いかに変ろうとも影響がない)。
        /// </param>
        /// <param name="pos">表示位置。</param>
        /// <param name="offset">オフセット値</param>
        public DAPDraggingWindow(Bitmap img, Point pos, Point offset)
        {
            this.InitializeComponent();
            this.dragImage = img;
            this.startUpPos = pos;
            this.positionOffset = offset;
        }

        /// <summary>
        /// ウィンドウ作成パラメータです(レイヤードウィンドウかつマウス透過)。
        /// </summary>
        /// <returns>拡張スタイルを設定した作成パラメータ</returns>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The layered style lets UpdateLayeredWindow draw the window with per-pixel alpha,
                // and adding the transparent style makes mouse hits fall through to whatever lies
                // beneath.
                cp.ExStyle |=
                    0x00080000 |    // WS_EX_LAYERED
                    0x00000020;     // WS_EX_TRANSPARENT

                return cp;
            }
        }

        /// <summary>
        /// ロード時に呼ばれるイベント。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void DAPDraggingWindow_Load(object sender, EventArgs e)
        {
            // Sizing to the image must come first, because SetLayerWindow reads Width and Height
            // for the size it hands to UpdateLayeredWindow.
            this.Size = new Size(this.dragImage.Width, this.dragImage.Height);
            // This goes through the overridden Location, so a start position of (100, 50) with an
            // offset of (-10, -5) puts the window at (90, 45).
            this.Location = this.startUpPos;
            this.SetLayerWindow(this.dragImage);
        }

        /// <summary>
        /// レイヤーウィンドウに画像を設定します。
        /// </summary>
        /// <param name="bmp">設定するBitmap。</param>
        private void SetLayerWindow(Bitmap bmp)
        {
            IntPtr screenDC = IntPtr.Zero;
            IntPtr memDC = IntPtr.Zero;
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr oldBitmap = IntPtr.Zero;

            try
            {
                // The screen DC is the destination, and the compatible memory DC holds the bitmap
                // as the drawing source.
                screenDC = NativeMethods.GetDC(IntPtr.Zero);
                memDC = NativeMethods.CreateCompatibleDC(screenDC);
                // GetHbitmap creates a new GDI bitmap that this method owns, and the finally block
                // deletes it.
                hBitmap = bmp.GetHbitmap(Color.FromArgb(0, 0, 0, 0));
                // The DC's previous bitmap is kept so it can be selected back before hBitmap is
                // deleted.
                oldBitmap = NativeMethods.SelectObject(memDC, hBitmap);

                // BlendFuncについて
                NativeDefinitions.BLENDFUNCTION blend_func;
                blend_func.BlendOp = NativeDefinitions.AC_SRC_OVER;
                blend_func.BlendFlags = 0;
                // A constant alpha of 255 adds no overall fading, and AC_SRC_ALPHA makes each
                // pixel's own alpha decide how see-through it is.
                blend_func.SourceConstantAlpha = 255;
                blend_func.AlphaFormat = NativeDefinitions.AC_SRC_ALPHA;

                // ウィンドウ位置
                Point ptDst = this.startUpPos;
                // This gives the same start-plus-offset point that Load already set through
                // Location, so the update does not move the window.
                ptDst.Offset(this.positionOffset);

                Size size = new Size(this.Width, this.Height);
                // Copying starts at the bitmap's top-left corner.
                Point ptSrc = Point.Empty;

                NativeMethods.UpdateLayeredWindow(this.Handle, screenDC, ref ptDst, ref size, memDC, ref ptSrc, 0, ref blend_func, NativeDefinitions.ULW_ALPHA);
            }
            finally
            {
                if (screenDC != IntPtr.Zero)
                {
                    NativeMethods.ReleaseDC(IntPtr.Zero, screenDC);
                }

                if (hBitmap != IntPtr.Zero)
                {
                    // The bitmap is selected out of the memory DC before deletion, because a GDI
                    // object should not be deleted while it is still selected into a DC.
                    NativeMethods.SelectObject(memDC, oldBitmap);
                    NativeMethods.DeleteObject(hBitmap);
                }

                if (memDC != IntPtr.Zero)
                {
                    NativeMethods.DeleteDC(memDC);
                }
            }
        }

        /// <summary>
        /// 位置プロパティです。
        /// このプロパティ経由で渡された値[X,Y]に、メンバpositionOffset[x,y]を加算した値が
        /// 最終表示位置です。
        /// </summary>
        public new Point Location
        {
            get
            {
                return base.Location;
            }

            set
            {
                Point pos = value;
                pos.Offset(this.positionOffset);
                // The setter adds positionOffset, but the getter returns base.Location as it is,
                // so reading the value back gives the assigned point plus the offset.
                base.Location = pos;
            }
        }

        /// <summary>
        /// 破棄時の処理です。
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースを破棄する場合はtrue、その他の場合はfalse。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// このメソッドの内容をコードエディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // DAPDraggingWindow
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(128, 128);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DAPDraggingWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Load += this.DAPDraggingWindow_Load;
            this.ResumeLayout(false);
        }
    }
}
