/*
 * Hosts the image preview child controls and draws separator lines between neighbouring ones. The
 * constructor registers the view, its bar, menus and window type with the controller. Each resize
 * repaints and raises SizeChangeMovieView. Arrow keys are copied to the thumbnail view in multi
 * layouts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;

namespace Selnevel.Jalletor.App.View.View.ImagePreview
{
    public class DAPImageView : DAPView
    {
        #region delegate

        public delegate void JALLETORSizeChangeImageViewEventHandler(Size size);

        /// <summary>
        /// Raised from OnSizeChanged with the control's new Size, including resizes made through
        /// SizeChangeImageView.
        /// </summary>
        public event JALLETORSizeChangeImageViewEventHandler SizeChangeMovieView;

        #endregion


        /// <summary>
        /// Read by ProcessKeyPreview: a SecondWindow never forwards arrow keys to the thumbnail
        /// view.
        /// </summary>
        public DAPWindowType windowType;
        
        public DAPImageView(DAPController mainController, string name,
            DAPImageBarView imageBarView, DAPContextMenu[] windowMenuList,
            DAPWindowType windowType):base(mainController, name)
        {
            InitializeComponent();

            // Double buffering keeps repaints from flickering, because OnPaintBackground does
            // nothing and OnPaint clears the whole surface itself.
            DoubleBuffered = true;
            mainController.EventRegisterImageView.Request(this, imageBarView, windowMenuList, windowType);
            this.windowType = windowType;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            //再描画
            Invalidate();

            if (SizeChangeMovieView != null)
            {
                SizeChangeMovieView(this.Size);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Do Nothing. 背景でAlpha描画を行う際に、テンプレートが表示されてしまう為
        }

        /// <summary>
        /// Paintイベントハンドラ
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // 背景描画
            e.Graphics.Clear(BackColor);

            // コントロールを描画
            if (this.Controls.Count <= 1) 
                return;

            // 動画用のコントロールは背景の登録対象外の為、数を取得しておく
            int excludedCount = 0;
            // Children whose Name is "DAPMovieView" or "DAPImageHDR" are counted wherever they
            // sit, but the pairing loop below skips the first excludedCount indices.
            for (int i = 0; i < Controls.Count; ++i)
            {
                Control movieView = Controls[i];
                if (movieView.Name == "DAPMovieView")
                {
                    excludedCount++;
                }
                if (movieView.Name == "DAPImageHDR")
                {
                    excludedCount++;
                }
            }
            
            // Conrtolの描画順の関係から、後からAddでPictureViewを増やした場合、[0]以外
            // の配列に次の項目がセットされる為、[0]以外のindex用のforにする
            for (int i = 0; i < Controls.Count - excludedCount - 1; ++i)
            {
                // Consecutive children are paired. With 4 controls and 1 excluded, i runs 0 to 1
                // and compares indices (1,2) then (2,3).
                Control leftView = Controls[i + excludedCount];
                Control rightView = Controls[1 + i + excludedCount];

                // A gap to the right gives a vertical line at the left view's right edge.
                // Otherwise a gap below gives a horizontal line at its bottom edge. Overlapping or
                // touching views draw nothing.
                if (leftView.Right < rightView.Left)
                {
                    DrawVerticalLine(e.Graphics, leftView.Right);
                }
                else if (leftView.Bottom < rightView.Top)
                {
                    DrawHorizontalLine(e.Graphics, leftView.Bottom);
                }
            }
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == (int)WM.WM_KEYDOWN ||
                m.Msg == (int)WM.WM_SYSKEYDOWN)
            {
                VK vk = (VK)m.WParam;
                switch (vk)
                {
                    case VK.VK_LEFT:
                    case VK.VK_RIGHT:
                    case VK.VK_UP:
                    case VK.VK_DOWN:
                        if (windowType != DAPWindowType.SecondWindow && 
                            (DAPLayoutManager.Instance.IsMultiLayout || DAPLayoutManager.Instance.IsMultiPreviewLayout))
                        {
                            // The key message is posted, not sent, so the thumbnail view handles
                            // it later. The base call below still processes the key here as well.
                            NativeMethods.PostMessage(DAPLayoutManager.Instance.ThumbnailView.Handle, (uint)m.Msg, m.WParam, m.LParam);
                        }
                        break;
                    default:
                        break;
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// 縦線の描画
        /// </summary>
        private void DrawVerticalLine(Graphics g, int x)
        {
            Point p0 = new Point(x, 0);
            Point p1 = new Point(x, Height);

            // Each pen draws one line, moved one pixel right each time. The separator is therefore
            // as many pixels wide as there are pens.
            for (int i = 0; i < JALLETORConst.PreviewSplitterLinePenList.Length; ++i)
            {
                g.DrawLine(JALLETORConst.PreviewSplitterLinePenList[i], p0, p1);
                p0.Offset(1,0);
                p1.Offset(1,0);
            }
        }

        /// <summary>
        /// 横線の描画
        /// </summary>
        private void DrawHorizontalLine(Graphics g, int y)
        {
            Point p0 = new Point(0, y);
            Point p1 = new Point(Width, y);

            // As in DrawVerticalLine, each pen draws one line one pixel lower, stacking the pens
            // into a band.
            for (int i = 0; i < JALLETORConst.PreviewSplitterLinePenList.Length; ++i)
            {
                g.DrawLine(JALLETORConst.PreviewSplitterLinePenList[i], p0, p1);
                p0.Offset(0,1);
                p1.Offset(0,1);
            }
        }

        /// <summary>
        /// 画像エリアの取得
        /// </summary>
        /// <returns>画像エリア</returns>
        public Size GetImageArea()
        {
            // Returns the size of the whole control, not of any child image view.
            return Size;
        }

        /// <summary>
        /// 画像エリア変更
        /// </summary>
        /// <param name="size">サイズ(SplitterPanelのサイズを参照したほうがきれい)</param>
        public void SizeChangeImageView(Size size)
        {
            // Setting Size to a new value raises OnSizeChanged, which repaints and raises
            // SizeChangeMovieView.
            Size = size;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DAPImageView
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = "DAPImageView";
            this.ResumeLayout(false);
        }
    }
}
