/*
 * Builds the main window's control tree for three arrangements of the image palette and the
 * thumbnail palettes. In the thumbnail arrangement the thumbnails fill the main panel and the
 * image goes to the preview panel. In the bottom arrangement the image fills the main panel and
 * the thumbnails move into the bottom pane. In the left arrangement the thumbnails sit in a
 * sub-panel to the left of the image. Each method takes the shared palettes, bars and panes from
 * the DAPLayoutManager singleton, clears the target panel and re-parents those same instances into
 * new Panel containers. When the filter palette is shown, each method wraps the content in a new
 * horizontal DAPSplitContainer, registers it with the manager and attaches resize handlers. The
 * constructor only sets the menu and status strips, so a layout method must run afterwards to
 * arrange anything.
 */
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Pane;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.App.View.View.Thumbnail;
using Selnevel.Jalletor.Common.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// メインのレイアウトモード
    /// </summary>
    public class DAPMainLayoutMode : IDAPLayoutMode
    {

        /// <summary>
        /// Manager singleton captured at construction; every method reads its palettes, views,
        /// panes and panels from it instead of keeping its own references.
        /// </summary>
        private DAPLayoutManager _mgr;

        /// <summary>
        /// メインのレイアウトモードコンストラクタ
        /// </summary>
        /// <param name="fullScreen">切り替えモード(デフォルトfalse)</param>
        public DAPMainLayoutMode(bool fullScreen = false)
        {
            _mgr = DAPLayoutManager.Instance;

            // With fullScreen true the menu strip is hidden and disabled and the status strip
            // hidden; false restores all three. DAPTetherLayoutMode always passes false.
            if (fullScreen)
            {
                DAPMainWindow.Instance.MainMenuStrip.Visible = false;
                DAPMainWindow.Instance.MainMenuStrip.Enabled = false;
                DAPMainWindow.Instance.VisibleStatusStrip(false);
            }
            else
            {
                DAPMainWindow.Instance.MainMenuStrip.Visible = true;
                DAPMainWindow.Instance.MainMenuStrip.Enabled = true;
                DAPMainWindow.Instance.VisibleStatusStrip(true);
            }
        }

        /// <summary>
        /// 画像、サムネイルの表示を切り替えます。
        /// </summary>
        public void ChangeThumbnailLayoutType()
        {
            //パネルの取得
            var mainPanel = _mgr.MainPanel;
            var mainPanelPreview = _mgr.MainPanelPreview;
            var imagePalette = _mgr.ImagePalette;
            var imageBarPalette = _mgr.ImageBarPalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;
            var thumnnailBarPalette = _mgr.ThumbnailBarPalette;
            var imageBarView = _mgr.ImageBarView;
            var thumbnailBarView = _mgr.ThumbnailBarView;
            var thumnnailView = _mgr.ThumbnailView;
            var thumnnailTablePalette = _mgr.ThumbnailTablePalette;

            //全てのコントロールを削除（サムネイルタブを切り替えた時を認識させるために再作成）
            mainPanelPreview.Controls.Clear();

            //ImageControlにDockStyle.Fillを設定
            imagePalette.Dock = DockStyle.Fill;
            // The image palette is added before the image bar. WinForms docks the last-added
            // control first, so the bar claims the bottom edge and the Fill image takes the rest
            // of the preview panel.
            mainPanelPreview.Controls.Add(imagePalette);
            //ツールバーにImageBarControlのattributeを追加
            _mgr.SetAttributeToBar(imageBarPalette, imageBarView);
            mainPanelPreview.Controls.Add(imageBarPalette);
            imageBarPalette.Dock = DockStyle.Bottom;
            //表示状態を保持
            imageBarView.Visible = Settings.Default.PreviewControlPanelVisible;

            //右と下の境界線の状態を元に戻す
            _mgr.SetSplitterCorrectionType(DAPSplitterCorrectionType.None);

            //サムネイル移動時に選択行まで移動させる
            _mgr.SetSplitterMovingThumbnailSize();

            //全てのコントロールを削除（サムネイルタブを切り替えた時を認識させるために再作成）
            mainPanel.Controls.Clear();

            //ThumbnailControlにDockStyle.Fillを設定
            thumnnailPalette.Dock = DockStyle.Fill;

            // A new container is made on every call. It receives the thumbnail palettes, either
            // directly or through the split container, plus the sort/filter bar, and becomes one
            // of mainPanel's two children.
            var filterPanel = new Panel();
            filterPanel.Dock = DockStyle.Fill;
            // 絞込みバー
            var sortFilterBarView = _mgr.SortFilterBarView;
            // The same palette-name literal is checked here, checked again in the re-run condition
            // below, and passed to ChangePaletteShowHide, so all three uses share one key.
            if (_mgr.IsShowPalette("FilterPalette"))
            {
                // 絞込みパネル表示状態で表示している場合
                // Spliterを追加
                var splitContainer = new DAPSplitContainer();
                splitContainer.Orientation = Orientation.Horizontal;
                // Double-clicking the split container calls FilterAreaStateChanged, which hands
                // the filter palette's show/hide to the manager.
                splitContainer.DoubleClick += new EventHandler(FilterAreaStateChanged);
                splitContainer.TabStop = false;
                var filterPalette = _mgr.FilterPalette;
                // 絞込みパレット
                filterPalette.Dock = DockStyle.Fill;
                splitContainer.Panel1.Controls.Add(filterPalette);
                // Both thumbnail palettes share Panel2 with Fill docking. Only one of them is
                // shown, chosen near the end of the method from the thumbnail draw type.
                splitContainer.Panel2.Controls.Add(thumnnailPalette);
                // サムネイル用のテーブルレイアウトパレットに配置を変更して表示状態に合わせた変更
                thumnnailTablePalette.Dock = DockStyle.Fill;
                splitContainer.Panel2.Controls.Add(thumnnailTablePalette);
                // A fixed Panel1 keeps the filter palette's height when the container resizes, so
                // window size changes go to the thumbnail side.
                splitContainer.FixedPanel = FixedPanel.Panel1;
                // パネルにSizeChangedイベントを登録
                // この処理をしないと、トリミング画像の状態から通常の画像状態に戻すとき
                // (メインウィンドウサイズが比較的小さい状態の時に(Windows+Shift+↑↓))にハングする
                splitContainer.Panel1MinSize = DAPConst.MinimumSplitterDistance;
                // Both halves start with the same minimum, written M here. The handlers below move
                // Panel2MinSize between M and M - 1 and switch which panel is fixed.
                splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance;
                splitContainer.Dock = DockStyle.Fill;
                filterPanel.Controls.Add(splitContainer);
                // The manager keeps this container as its SplitContainer; it is assigned only in
                // this branch.
                _mgr.SplitContainer = splitContainer;

                // パネル2がサムネイルが表示されている
                splitContainer.Panel2.SizeChanged += new EventHandler((sender, e) =>
                {
                    // 絞込みバーの高さが最小値のとき変更時
                    if (splitContainer.Panel2.Height < DAPConst.MinimumSplitterDistance)
                    {
                        // 絞込みバーが表示されていないときの最小値に変更
                        splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance;
                        // Worked case: the window shrinks and Panel2 drops below M. Panel2MinSize
                        // goes back to M, the splitter moves up one pixel, and Panel2 becomes
                        // fixed, so further shrinking takes height from the filter palette. If
                        // that leaves SplitterDistance below M, Panel1 is fixed again so the
                        // filter side is not pushed under its own minimum.
                        splitContainer.SplitterDistance -= 1;
                        // パネル2を固定にする
                        splitContainer.FixedPanel = FixedPanel.Panel2;

                        // 絞込みパネルのスクロールバー表示用の補正
                        if (splitContainer.SplitterDistance < DAPConst.MinimumSplitterDistance)
                        {
                            splitContainer.FixedPanel = FixedPanel.Panel1;
                        }
                    }
                });

                // ウインドウサイズ変更時
                splitContainer.ClientSizeChanged += new EventHandler((sender, e) =>
                {
                    // 最小値を1減らしておく
                    splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance - 1;

                    // スクロールバーがある場合、スクロールバーの分絞込みバーの高さを確保
                    if (splitContainer.Panel2.Height > splitContainer.Panel2MinSize)
                    {
                        // The minimum is lowered to M - 1 first, so any Panel2 of height M or more
                        // passes this test and Panel1 becomes the fixed panel again. Together with
                        // the SizeChanged handler, the fixed side flips as the lower area crosses
                        // M.
                        splitContainer.FixedPanel = FixedPanel.Panel1;
                    }
                });
            }
            else
            {
                // Splitterの分の表示を詰める
                filterPanel.Controls.Add(thumnnailPalette);
                // Without the filter palette, no split container is made and both thumbnail
                // palettes fill the plain panel directly.
                thumnnailTablePalette.Dock = DockStyle.Fill;
                filterPanel.Controls.Add(thumnnailTablePalette);
            }
            sortFilterBarView.Dock = DockStyle.Top;
            // The bar is added after the Fill content, so it is docked first and takes the top
            // strip above the thumbnails.
            filterPanel.Controls.Add(sortFilterBarView);

            // FilterPalette 表示時パレット両方再度表示する 両方ClientSizeを参照しなければならない
            // 結果追加行があるサムネイルのレイアウトが変更されない
            _mgr.FilterPalette.Visible = false;
            // 絞込みパレットのドッキング先をメインに設定し、追加
            mainPanel.Controls.Add(filterPanel);
            // The palette is hidden before filterPanel joins mainPanel and shown after, so its
            // Visible change happens once the new parents are attached. The toggle also runs when
            // this call did not place the palette.
            _mgr.FilterPalette.Visible = true;

            //サムネイル一覧レイアウト設定
            thumnnailView.SetThumbnailLayout(DAPThumbnailLayoutType.Standard);
            // The Standard layout type is set before SetThumbnailDraw is requested.
            thumnnailView.SetThumbnailDraw();

            _mgr.SetAttributeToBar(thumnnailBarPalette, thumbnailBarView);
            //表示状態を保持
            thumbnailBarView.Visible = Settings.Default.ThumbnailControlPanelVisible;

            //ThumbnailBarControlにattributeを追加し、ThumbnailBarControlを初期化
            thumnnailBarPalette.Dock = DockStyle.Bottom;
            // The bar goes in after filterPanel with Bottom docking, so it holds mainPanel's
            // bottom edge and filterPanel fills above it. Afterwards a Table draw type shows only
            // the table palette and any other type shows only the plain palette. When Table is
            // active, the filter palette is not shown and the table palette still sits at Y = 0,
            // the whole method runs again from the start.
            mainPanel.Controls.Add(thumnnailBarPalette);

            // サムネイル表示の場合
            if (DAPThumbnailDrawType.Table == thumnnailView.GetThumbnailDrawType())
            {
                // サムネイルパレット
                thumnnailPalette.Hide();
                // サムネイルテーブルパレット
                thumnnailTablePalette.Show();
            }
            else
            {
                // サムネイルテーブルパレット
                thumnnailTablePalette.Hide();
                // サムネイルパレット
                thumnnailPalette.Show();
            }
            // サムネイル表示 かつ 絞込みバーが表示されていないときの場合
            if (DAPThumbnailDrawType.Table == thumnnailView.GetThumbnailDrawType()
                && ! _mgr.IsShowPalette("FilterPalette"))
            {
                // サムネイル表示時は呼ぶ
                // サムネイルテーブルパレットのロケーションが変わってないリフレッシュ表示時
                if (thumnnailTablePalette.Location.Y == 0)
                {
                    // 引数再帰 テーブル表示（呼ばれた時）＋絞込みが表示されていないとき
                    this.ChangeThumbnailLayoutType();
                }
            }
        }

        /// <summary>
        /// 画像、サムネイルバーボトムの表示を切り替えます。
        /// </summary>
        public void ChangeMultiBottomLayoutType()
        {
            //パネルの取得
            var mainPanel = _mgr.MainPanel;
            // In the bottom arrangement the image palette fills the main area, inside the filter
            // split when it is shown, with the image bar beneath. The thumbnail palette and its
            // bar move into the bottom pane.
            var imagePalette = _mgr.ImagePalette;
            var imageBarPalette = _mgr.ImageBarPalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;
            var thumnnailBarPalette = _mgr.ThumbnailBarPalette;
            var imageBarView = _mgr.ImageBarView;
            var thumbnailBarView = _mgr.ThumbnailBarView;
            var thumnnailView = _mgr.ThumbnailView;

            //全てのコントロールを削除（サムネイルタブを切り替えた時を認識させるために再作成）
            mainPanel.Controls.Clear();

            //ImageControlにDockStyle.Fillを設定
            imagePalette.Dock = DockStyle.Fill;

            // The split is built the same way as in the thumbnail arrangement, but Panel2 holds
            // the image palette. The thumbnail table palette is not placed in this arrangement.
            var filterPanel = new Panel();
            filterPanel.Dock = DockStyle.Fill;
            var sortFilterBarView = _mgr.SortFilterBarView;
            if (_mgr.IsShowPalette("FilterPalette"))
            {
                // 絞込みパネル表示状態で表示している場合
                // Spliterを追加
                var splitContainer = new DAPSplitContainer();
                splitContainer.Orientation = Orientation.Horizontal;
                splitContainer.DoubleClick += new EventHandler(FilterAreaStateChanged);
                splitContainer.TabStop = false;
                var filterPalette = _mgr.FilterPalette;
                // 絞込みパレット
                filterPalette.Dock = DockStyle.Fill;
                splitContainer.Panel1.Controls.Add(filterPalette);
                splitContainer.Panel2.Controls.Add(imagePalette);
                splitContainer.FixedPanel = FixedPanel.Panel1;
                // パネルにSizeChangedイベントを登録
                // この処理をしないと、トリミング画像の状態から通常の画像状態に戻すとき
                // (メインウィンドウサイズが比較的小さい状態の時に(Windows+Shift+↑↓))にハングする
                splitContainer.Panel1MinSize = DAPConst.MinimumSplitterDistance;
                splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance;
                splitContainer.Dock = DockStyle.Fill;
                filterPanel.Controls.Add(splitContainer);
                _mgr.SplitContainer = splitContainer;

                // パネル2がイメージが表示されている
                splitContainer.Panel2.SizeChanged += new EventHandler((sender, e) =>
                {
                    // 絞込みバーの高さが最小値のとき変更時
                    if (splitContainer.Panel2.Height < DAPConst.MinimumSplitterDistance)
                    {
                        // 絞込みバーが表示されていないときの最小値に変更
                        splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance;
                        splitContainer.SplitterDistance -= 1;
                        // パネル2を固定にする
                        splitContainer.FixedPanel = FixedPanel.Panel2;

                        // 絞込みパネルのスクロールバー表示用の補正
                        if (splitContainer.SplitterDistance < DAPConst.MinimumSplitterDistance)
                        {
                            splitContainer.FixedPanel = FixedPanel.Panel1;
                        }
                    }

                    // パネル2の高さが最小値以上ならパネル1を固定にする
                    if (splitContainer.Panel2.Height >= splitContainer.Panel2MinSize)
                    {
                        // Only this method's handler has this check. Whenever Panel2 is at or
                        // above its current minimum, Panel1 is fixed again, so Panel2 stays fixed
                        // only while it is still below the minimum after the one-pixel move.
                        splitContainer.FixedPanel = FixedPanel.Panel1;
                    }
                });

                // ウインドウサイズ変更時
                splitContainer.ClientSizeChanged += new EventHandler((sender, e) =>
                {
                    // 最小値を1減らしておく
                    splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance - 1;

                    // スクロールバーがある場合、スクロールバーの分絞込みバーの高さを確保
                    if (splitContainer.Panel2.Height > splitContainer.Panel2MinSize)
                    {
                        splitContainer.FixedPanel = FixedPanel.Panel1;
                    }
                });
            }
            else
            {
                // Splitterの分の表示を詰める
                filterPanel.Controls.Add(imagePalette);
            }
            sortFilterBarView.Dock = DockStyle.Top;
            // Added after the image content, so it docks first along the top.
            filterPanel.Controls.Add(sortFilterBarView);

            // FilterPalette 表示時パレット両方再度表示する 両方ClientSizeを参照しなければならない
            // 結果追加行があるサムネイルのレイアウトが変更されない
            _mgr.FilterPalette.Visible = false;
            // 絞込みパレットのドッキング先をメインに設定し、追加
            mainPanel.Controls.Add(filterPanel);
            _mgr.FilterPalette.Visible = true;

            //ImageBarControlにattributeを追加し、ImageBarControlを初期化
            _mgr.SetAttributeToBar(imageBarPalette, imageBarView);
            // The image bar is added to mainPanel after filterPanel, so it sits under the whole
            // filter-and-image block rather than under the image alone.
            mainPanel.Controls.Add(imageBarPalette);
            imageBarPalette.Dock = DockStyle.Bottom;
            //表示状態を保持
            imageBarView.Visible = Settings.Default.PreviewControlPanelVisible;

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
            var panel = new Panel();
            // The thumbnail palette is added to this panel before its bar, so the bar docks first
            // at the bottom and the palette fills the rest.
            panel.Dock = DockStyle.Fill;

            _mgr.SetAttributeToBar(thumnnailBarPalette, thumbnailBarView);
            //表示状態を保持
            thumbnailBarView.Visible = Settings.Default.ThumbnailControlPanelVisible;

            //下部サムネイルパネルにサムネイルとバーを追加
            panel.Controls.Add(thumnnailPalette);
            panel.Controls.Add(thumnnailBarPalette);
            thumnnailPalette.Dock = DockStyle.Fill;
            thumnnailBarPalette.Dock = DockStyle.Bottom;

            //下部のペインを取得して、上で作ったパネルを乗せ替える
            var pane = _mgr.BottomPane;
            // The pane takes this panel as its content, so the thumbnail palette and its bar now
            // live in the bottom pane; mainPanel was cleared above.
            pane.SetChildPanel(panel);
            //Splitterが非表示状態ならしておく
            pane.JoinSplitter.Hide();
            if (pane.IsOpen)
            {
                // Hiding first and showing only when IsOpen leaves the join splitter visible
                // exactly when the pane is open. The pane itself is shown either way.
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
            // In the left arrangement the thumbnails and their bar go into the manager's
            // MainPanelPalette sub-panel, docked left of the image with the special left splitter
            // between them. The whole block sits under the filter split when that palette is
            // shown.
            var subPanel = _mgr.MainPanelPalette;
            var imagePalette = _mgr.ImagePalette;
            var imageBarPalette = _mgr.ImageBarPalette;
            var thumnnailPalette = _mgr.ThumbnailPalette;
            var thumnnailBarPalette = _mgr.ThumbnailBarPalette;
            var imageBarView = _mgr.ImageBarView;
            var thumbnailBarView = _mgr.ThumbnailBarView;
            var thumnnailView = _mgr.ThumbnailView;

            // The sub-panel's layout stays suspended while its children and size are set.
            // ResumeLayout(false) at the end re-enables layout without forcing an immediate pass.
            subPanel.SuspendLayout();

            //全てのコントロールを削除（サムネイルタブを切り替えた時を認識させるために再作成）
            mainPanel.Controls.Clear();

            //ImageControlとImageBarControlをメインのパネルに追加
            imagePalette.Dock = DockStyle.Fill;
            // 絞込みバー
            var filterPanel = new Panel();
            filterPanel.Dock = DockStyle.Fill;
            // Here filterPanel holds the image, the image bar, the left splitter and the
            // sub-panel. A second container, filterPanel2, wraps it with the filter split and the
            // sort bar.
            filterPanel.Controls.Add(imagePalette);

            _mgr.SetAttributeToBar(imageBarPalette, imageBarView);
            filterPanel.Controls.Add(imageBarPalette);
            imageBarPalette.Dock = DockStyle.Bottom;
            // Tab order puts the thumbnail sub-panel (TabIndex 0) before the image bar (1).
            imageBarPalette.TabIndex = 1;
            //表示状態を保持
            imageBarView.Visible = Settings.Default.PreviewControlPanelVisible;

            //左状の境界線の表示方向を調整
            _mgr.SetSplitterCorrectionType(DAPSplitterCorrectionType.Left);

            //スペシャルペインの表示をする
            _mgr.SetSpecialPaneSplitterVisible(true);

            //サムネイル移動時に選択行まで移動させる
            _mgr.SetSplitterMovingThumbnailSize();

            //スペシャルペインとパレットの境界線を設定
            _mgr.SpecialLeftPaneSplitter.Dock = DockStyle.Left;
            // Spliterを追加
            filterPanel.Controls.Add(_mgr.SpecialLeftPaneSplitter);

            // thumnnailPalette
            subPanel.Controls.Add(thumnnailPalette);
            thumnnailPalette.Dock = DockStyle.Fill;

            //サムネイル一覧レイアウト設定
            thumnnailView.SetThumbnailLayout(DAPThumbnailLayoutType.Vertical);
            thumnnailView.SetThumbnailDraw();

            _mgr.SetAttributeToBar(thumnnailBarPalette, thumbnailBarView);
            //表示状態を保持
            thumbnailBarView.Visible = Settings.Default.ThumbnailControlPanelVisible;
            subPanel.Controls.Add(thumnnailBarPalette);
            thumnnailBarPalette.Dock = DockStyle.Bottom;

            //スペシャルペイン（サムネイル一覧等の表示領域）を用意
            subPanel.Size = new Size(thumnnailPalette.Size.Width, thumnnailPalette.Size.Height);
            // Dock Left keeps a control's width, so the sub-panel starts as wide as the thumbnail
            // palette is at this point.
            filterPanel.Controls.Add(subPanel);
            subPanel.Dock = DockStyle.Left;
            subPanel.TabIndex = 0;
            subPanel.Show();
            subPanel.ResumeLayout(false);

            // Outer container. Panel2 of the split holds the whole filterPanel, so the filter
            // palette spans both the thumbnails and the image.
            var filterPanel2 = new Panel();
            filterPanel2.Dock = DockStyle.Fill;
            // 絞込みバー
            var sortFilterBarView = _mgr.SortFilterBarView;
            if (_mgr.IsShowPalette("FilterPalette"))
            {
                // 絞込みパネル表示状態で表示している場合
                // Spliterを追加
                var splitContainer = new DAPSplitContainer();
                splitContainer.Orientation = Orientation.Horizontal;
                splitContainer.DoubleClick += new EventHandler(FilterAreaStateChanged);
                splitContainer.TabStop = false;
                var filterPalette = _mgr.FilterPalette;
                // 絞込みパレット
                filterPalette.Dock = DockStyle.Fill;
                splitContainer.Panel1.Controls.Add(filterPalette);
                splitContainer.Panel2.Controls.Add(filterPanel);
                splitContainer.FixedPanel = FixedPanel.Panel1;
                // パネルにSizeChangedイベントを登録
                // この処理をしないと、トリミング画像の状態から通常の画像状態に戻すとき
                // (メインウィンドウサイズが比較的小さい状態の時に(Windows+Shift+↑↓))にハングする
                splitContainer.Panel1MinSize = DAPConst.MinimumSplitterDistance;
                splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance;
                splitContainer.Dock = DockStyle.Fill;
                filterPanel2.Controls.Add(splitContainer);
                _mgr.SplitContainer = splitContainer;

                // パネル2がサムネイルが表示されている
                splitContainer.Panel2.SizeChanged += new EventHandler((sender, e) =>
                {
                    // 絞込みバーの高さが最小値のとき変更時
                    if (splitContainer.Panel2.Height < DAPConst.MinimumSplitterDistance)
                    {
                        // 絞込みバーが表示されていないときの最小値に変更
                        splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance;
                        splitContainer.SplitterDistance -= 1;
                        // パネル2を固定にする
                        splitContainer.FixedPanel = FixedPanel.Panel2;

                        // 絞込みパネルのスクロールバー表示用の補正
                        if (splitContainer.SplitterDistance < DAPConst.MinimumSplitterDistance)
                        {
                            splitContainer.FixedPanel = FixedPanel.Panel1;
                        }
                    }
                });

                // ウインドウサイズ変更時
                splitContainer.ClientSizeChanged += new EventHandler((sender, e) =>
                {
                    // 最小値を1減らしておく
                    splitContainer.Panel2MinSize = DAPConst.MinimumSplitterDistance - 1;

                    // スクロールバーがある場合、スクロールバーの分絞込みバーの高さを確保
                    if (splitContainer.Panel2.Height > splitContainer.Panel2MinSize)
                    {
                        splitContainer.FixedPanel = FixedPanel.Panel1;
                    }
                });
            }
            else
            {
                // Splitterの分の表示を詰める
                filterPanel2.Controls.Add(filterPanel);
            }
            sortFilterBarView.Dock = DockStyle.Top;
            filterPanel2.Controls.Add(sortFilterBarView);

            // FilterPalette 表示時パレット両方再度表示する 両方ClientSizeを参照しなければならない
            // 結果追加行があるサムネイルのレイアウトが変更されない
            _mgr.FilterPalette.Visible = false;
            // 絞込みパレットのドッキング先をメインに設定し、追加
            mainPanel.Controls.Add(filterPanel2);
            _mgr.FilterPalette.Visible = true;
        }

        /// <summary>
        /// 絞込補助パレットのVisibleを変更する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FilterAreaStateChanged(object sender, EventArgs e)
        {
            // Reached by double-clicking the split container built in any of the three layout
            // methods.
            _mgr.ChangePaletteShowHide("FilterPalette", true);
        }
    }
}
