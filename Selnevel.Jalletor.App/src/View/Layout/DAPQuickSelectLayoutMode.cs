/*
 * Sets up quick selection. The constructor hides and disables the menu strip, hides the status
 * strip, and makes the plain thumbnail palette visible instead of the table palette. The
 * thumbnail-only arrangement does nothing. The bottom and left arrangements both go through
 * ChangeMultiLayout, which puts the image palette alone in the main panel and moves the thumbnail
 * palette into one pane. It then hides the other pane and focuses the thumbnail view. No image
 * bar, thumbnail bar, sort bar or filter palette is placed.
 */
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.View.View.Thumbnail;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// クイック選択レイアウトモード
    /// </summary>
    public class DAPQuickSelectLayoutMode : IDAPLayoutMode
    {

        private DAPLayoutManager _mgr;

        /// <summary>
        /// クイック選択レイアウトモードコンストラクタ
        /// </summary>
        public DAPQuickSelectLayoutMode()
        {
            _mgr = DAPLayoutManager.Instance;

            // メニューバーを見せない
            DAPMainWindow.Instance.MainMenuStrip.Visible = false;
            DAPMainWindow.Instance.MainMenuStrip.Enabled = false;
            DAPMainWindow.Instance.VisibleStatusStrip(false);

            // サムネイル表示
            var thumnnailTablePalette = _mgr.ThumbnailTablePalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;

            // サムネイル表示 テーブルパレット
            thumnnailTablePalette.Visible = false;
            // Only visibility is set here; the layout methods decide which container holds each
            // palette.
            thumnnailPalette.Visible = true;
        }

        /// <summary>
        /// サムネイルレイアウトの変更の変更
        /// </summary>
        public void ChangeThumbnailLayoutType()
        {
        }

        /// <summary>
        /// 画像、サムネイルバーボトムの表示を切り替えます。
        /// </summary>
        public void ChangeMultiBottomLayoutType()
        {
            // The bottom pane shows the thumbnails in horizontal layout and the left pane is
            // hidden. The left arrangement passes the same two panes with their roles swapped.
            ChangeMultiLayout(DAPSplitterCorrectionType.Bottom, DAPThumbnailLayoutType.Horizontal,
                _mgr.BottomPane, _mgr.LeftPane);
        }

        /// <summary>
        /// 画像、サムネイルの左の表示を切り替えます。
        /// </summary>
        public void ChangeMultiLeftLayoutType()
        {
            ChangeMultiLayout(DAPSplitterCorrectionType.Left, DAPThumbnailLayoutType.Vertical, _mgr.LeftPane, _mgr.BottomPane);
        }

        /// <summary>
        /// マルチレイアウトの変更
        /// </summary>
        /// <param name="correctSplitter">補正スプリッター</param>
        /// <param name="thumbnailLayoutType">表示タイプ</param>
        /// <param name="showPane">表示ペイン</param>
        /// <param name="hidePane">非表示ペイン</param>
        private void ChangeMultiLayout(
            DAPSplitterCorrectionType correctSplitter,
            DAPThumbnailLayoutType thumbnailLayoutType,
            Pane.DAPPane showPane,
            Pane.DAPPane hidePane)
        {
            //パネルの取得
            var mainPanel = _mgr.MainPanel;
            var topPanel = _mgr.TopPane;
            var imagePalette = _mgr.ImagePalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;
            var thumnnailView = _mgr.ThumbnailView;

            //右の境界線の表示状態を調整
            _mgr.SetSplitterCorrectionType(correctSplitter);

            //全てのコントロールを削除（サムネイルタブを切り替えた時を認識させるために再作成）
            mainPanel.Controls.Clear();

            //ImageControlをメインのパネルに追加
            imagePalette.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(imagePalette);

            //サムネイルパレットを表示ペインに差し替え
            showPane.SetPalette(thumnnailPalette, false);
            // The join splitter is shown only for an open pane, but it is not hidden first, so an
            // already visible splitter stays visible when the pane is closed. The hidden pane's
            // splitter is always hidden.
            if (showPane.IsOpen)
            {
                showPane.JoinSplitter.Show();
            }
            showPane.Show();
            //隠す予定のペインと境界線を隠しておく
            hidePane.Hide();
            hidePane.JoinSplitter.Hide();

            //編集用のサムネイル一覧は必ず表示するのでtrue
            topPanel.Visible = true;

            //サムネイル一覧レイアウト設定
            thumnnailView.SetThumbnailLayout(thumbnailLayoutType);
            thumnnailView.SetThumbnailDraw();

            //サムネイル移動時に選択行まで移動させる
            _mgr.SetSplitterMovingThumbnailSize();

            // ペインを開いてフォーカス
            thumnnailView.Focus();
        }
    }
}
