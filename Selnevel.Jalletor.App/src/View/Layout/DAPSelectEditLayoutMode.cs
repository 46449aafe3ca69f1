/*
 * Sets up selecting and editing, with the menu and status strips visible and the plain thumbnail
 * palette shown in place of the table palette. The thumbnail-only arrangement does nothing. The
 * bottom arrangement hides the left pane and its splitter, fills the main panel with the image
 * palette and image bar, and moves the thumbnail palette alone into a new panel in the bottom
 * pane. The left arrangement puts the thumbnail palette in the left pane, hides the bottom pane
 * and focuses the thumbnail view. Neither places a filter palette, sort bar or thumbnail bar.
 */
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.View.View.Thumbnail;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// 選択と編集レイアウトモード
    /// </summary>
    public class DAPSelectEditLayoutMode : IDAPLayoutMode
    {

        private DAPLayoutManager _mgr;

        /// <summary>
        /// 選択と編集レイアウトモードコンストラクタ
        /// </summary>
        public DAPSelectEditLayoutMode()
        {
            _mgr = DAPLayoutManager.Instance;

            // メニューバー表示
            DAPMainWindow.Instance.MainMenuStrip.Visible = true;
            DAPMainWindow.Instance.MainMenuStrip.Enabled = true;
            DAPMainWindow.Instance.VisibleStatusStrip(true);

            // サムネイル表示
            var thumnnailTablePalette = _mgr.ThumbnailTablePalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;

            // サムネイル表示 テーブルパレット
            thumnnailTablePalette.Visible = false;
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
            //パネルの取得
            var mainPanel = _mgr.MainPanel;
            var leftPane = _mgr.LeftPane;
            var imagePalette = _mgr.ImagePalette;
            var imageBarPalette = _mgr.ImageBarPalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;
            var imageBarView = _mgr.ImageBarView;
            var thumnnailView = _mgr.ThumbnailView;

            // The left pane and the splitter beside the image are hidden first, and nothing later
            // in this method shows them again.
            leftPane.Visible = false;

            // 画像パレットの左側の境界線も非表示
            DAPLayoutManager.Instance.SetSplitterVisible(DockStyle.Left, false);

            //全てのコントロールを削除（サムネイルタブを切り替えた時を認識させるために再作成）
            mainPanel.Controls.Clear();

            //ImageControlにDockStyle.Fillを設定
            imagePalette.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(imagePalette);

            //ImageBarControlにattributeを追加し、ImageBarControlを初期化
            _mgr.SetAttributeToBar(imageBarPalette, imageBarView);
            // Added after the Fill image palette, so the bar docks first at mainPanel's bottom
            // edge.
            mainPanel.Controls.Add(imageBarPalette);
            imageBarPalette.Dock = DockStyle.Bottom;
            //表示状態を保持
            imageBarView.Visible = Properties.Settings.Default.PreviewControlPanelVisible;

            //右側のスプリッターの表示方向を調整
            _mgr.SetSplitterCorrectionType(DAPSplitterCorrectionType.Bottom);

            //スペシャルペインの表示を隠す
            _mgr.SetSpecialPaneSplitterVisible(false);

            //サムネイル移動時に選択行まで移動させる
            _mgr.SetSplitterMovingThumbnailSize();

            //サムネイル一覧レイアウト設定
            thumnnailView.SetThumbnailLayout(DAPThumbnailLayoutType.Horizontal);
            thumnnailView.SetThumbnailDraw();

            //下部サムネイル表示用のパネルを作る
            var thumnnailPanel = new Panel();
            thumnnailPanel.Dock = DockStyle.Fill;

            //ThumbnailControlにDockStyle.Fillを設定
            thumnnailPanel.Controls.Add(thumnnailPalette);
            thumnnailPalette.Dock = DockStyle.Fill;

            //下部のペインを取得して、上で作ったパネルを乗せ替える
            var pane = _mgr.BottomPane;
            // Unlike the main layout, the bottom pane's panel holds only the thumbnail palette,
            // with no thumbnail bar.
            pane.SetChildPanel(thumnnailPanel);
            //Splitterが非表示状態ならしておく
            pane.JoinSplitter.Hide();
            if (pane.IsOpen)
            {
                // The join splitter ends up visible only if the pane is open; the pane is shown
                // regardless.
                pane.JoinSplitter.Show();
            }
            //Paneを開けた状態なら表示しておく
            pane.Show();
        }

        /// <summary>
        /// 画像、サムネイルの左の表示を切り替えます。
        /// </summary>
        public void ChangeMultiLeftLayoutType()
        {
            //パネルの取得
            var mainPanel = _mgr.MainPanel;
            var leftPonel = _mgr.LeftPane;
            var topPanel = _mgr.TopPane;
            var bottomPanel = _mgr.BottomPane;
            var imagePalette = _mgr.ImagePalette;
            var imageBarPalette = _mgr.ImageBarPalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;
            var imageBarView = _mgr.ImageBarView;
            var thumnnailView = _mgr.ThumbnailView;

            //右側のスプリッターの表示方向を調整
            _mgr.SetSplitterCorrectionType(DAPSplitterCorrectionType.Left);

            //全てのコントロールを削除（サムネイルタブを切り替えた時を認識させるために再作成）
            mainPanel.Controls.Clear();

            //ImageControlとImageBarControlをmainPanelに追加
            imagePalette.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(imagePalette);

            _mgr.SetAttributeToBar(imageBarPalette, imageBarView);
            mainPanel.Controls.Add(imageBarPalette);
            imageBarPalette.Dock = DockStyle.Bottom;
            //表示状態を保持
            imageBarView.Visible = Properties.Settings.Default.PreviewControlPanelVisible;

            //サムネイルパレットを左ペインに差し替え
            leftPonel.SetPalette(thumnnailPalette, false);
            // As in the quick-select left arrangement, the join splitter is shown for an open pane
            // but not hidden otherwise. The bottom pane and its splitter are always hidden.
            if (leftPonel.IsOpen)
            {
                leftPonel.JoinSplitter.Show();
            }
            leftPonel.Show();
            //Bottomペインを隠しておく
            bottomPanel.Hide();
            bottomPanel.JoinSplitter.Hide();

            //編集用のサムネイル一覧は必ず表示するのでtrue
            topPanel.Visible = true;

            //サムネイル一覧レイアウト設定
            thumnnailView.SetThumbnailLayout(DAPThumbnailLayoutType.Vertical);
            thumnnailView.SetThumbnailDraw();

            //サムネイル移動時に選択行まで移動させる
            _mgr.SetSplitterMovingThumbnailSize();

            // ペインを開いてフォーカス
            thumnnailView.Focus();
        }
    }
}
