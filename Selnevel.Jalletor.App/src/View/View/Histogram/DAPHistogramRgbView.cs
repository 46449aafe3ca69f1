/*
 * Shows the luminance and RGB histograms of the focused thumbnail in a panel that fills the view.
 * Data flows through the controller in two steps. When the controller reports that an image's
 * histogram is ready, the view checks that the image is the focused one and requests a 256 by 100
 * drawing. The controller then delivers the channel arrays through NotifyGetHistogram, which hands
 * them to the panel on the UI thread. Clearing the thumbnail list empties the panel, a type-change
 * event switches the histogram kind, and OnDisposed removes all four subscriptions.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.Histogram
{
    /// <summary>
    /// ヒストグラムパレットのビュー。フォーカス画像の輝度・RGBヒストグラムを表示する
    /// </summary>
    public class DAPHistogramRgbView : DAPView
    {
        /// <summary>ヒストグラムの横幅（階調数）</summary>
        private const uint HistogramWidth = 256;
        /// <summary>ヒストグラムの高さ</summary>
        private const uint HistogramHeight = 100;

        /// <summary>ヒストグラム表示</summary>
        private DAPStandardHistogramPanel histogramPanel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="viewName">ビュー名</param>
        public DAPHistogramRgbView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            histogramPanel = new DAPStandardHistogramPanel();
            // The panel's histogram size and pixel size use the same 256 by 100 constants that
            // NotifyReadyYRGBHistogram passes in its drawing request, so they must be changed
            // together.
            histogramPanel.HistoW = HistogramWidth;
            histogramPanel.HistoH = HistogramHeight;
            histogramPanel.PixelWidth = (int)HistogramWidth;
            histogramPanel.PixelHeight = (int)HistogramHeight;
            histogramPanel.Dock = DockStyle.Fill;
            histogramPanel.BackColor = BackColor;
            Controls.Add(histogramPanel);

            // 右クリックでヒストグラムの種類を選ぶ
            histogramPanel.ContextMenuStrip = new ContextMenuStrip();
            DAPContextMenuHistogram.Create(mainController, this, histogramPanel.ContextMenuStrip, histogramPanel.HistogramType);

            // Each subscription here is undone in OnDisposed. A handler added here but not removed
            // there would keep this view referenced by the controller's events.
            mainController.NotifyReadyYRGBHistogram += NotifyReadyYRGBHistogram;
            mainController.NotifyGetHistogram += NotifyGetHistogram;
            mainController.NotifyClearThumbnailList += NotifyClearThumbnailList;
            mainController.EventChangeHistogramType.Notify += NotifyChangeHistogramType;
        }

        /// <summary>
        /// ヒストグラムの準備ができた画像がフォーカス画像なら、ヒストグラムを要求する
        /// </summary>
        private void NotifyReadyYRGBHistogram(DSFImage image)
        {
            DSFImage focus = mainController.FocusThumbnail;
            // Skips null images, a missing focus, and ready notices for any thumbnail other than
            // the focused one. For example, thumbnail 12 becoming ready while 15 is focused
            // requests nothing.
            if (image == null || focus == null || image.ThumbnailID != focus.ThumbnailID)
            {
                return;
            }
            // The resulting arrays are expected back through NotifyGetHistogram.
            mainController.EventDrawRGBHistogram.Request(image.ThumbnailID, HistogramWidth, HistogramHeight);
        }

        /// <summary>
        /// 受け取ったヒストグラムを表示する
        /// </summary>
        private void NotifyGetHistogram(uint width, uint height, byte[] y, byte[] r, byte[] g, byte[] b)
        {
            // The closure captures the size and the four arrays and passes them to the panel
            // unchanged.
            Action set = () => histogramPanel.SetHistogramData(width, height, y, r, g, b);
            // The notice can arrive off the UI thread. BeginInvoke queues the update on the
            // control's thread without blocking the caller.
            if (InvokeRequired)
            {
                BeginInvoke(set);
            }
            else
            {
                set();
            }
        }

        /// <summary>
        /// サムネイルが無くなったらヒストグラムを消す
        /// </summary>
        private void NotifyClearThumbnailList()
        {
            // Marshalled to the UI thread in the same way as NotifyGetHistogram.
            Action clear = () => histogramPanel.ClearHistogram();
            if (InvokeRequired)
            {
                BeginInvoke(clear);
            }
            else
            {
                clear();
            }
        }

        /// <summary>
        /// ヒストグラムの種類を切り替える
        /// </summary>
        private void NotifyChangeHistogramType(DAPStandardHistogramType type)
        {
            histogramPanel.HistogramType = type;
        }

        /// <summary>
        /// 破棄時に通知の登録を外す
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            mainController.NotifyReadyYRGBHistogram -= NotifyReadyYRGBHistogram;
            mainController.NotifyGetHistogram -= NotifyGetHistogram;
            mainController.NotifyClearThumbnailList -= NotifyClearThumbnailList;
            mainController.EventChangeHistogramType.Notify -= NotifyChangeHistogramType;
            // The base cleanup runs only after every handler has been removed.
            base.OnDisposed(sender, e);
        }
    }
}
