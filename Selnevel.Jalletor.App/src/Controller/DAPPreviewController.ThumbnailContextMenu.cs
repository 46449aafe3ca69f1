/*
 * Builds and shows the two thumbnail context menus, one for a thumbnail and one for the list
 * background. Both are built together once and cached as pairs of a strip and the DAPContextMenu
 * items on it. The show handler builds them if needed and picks one by inThumbnail. It fills the
 * second-window item with the clicked image point and the main window's location. The same part
 * also answers the full-image-size request for the focus image and forwards circular crop-frame
 * changes to every image view controller that has a preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Layout.ContextMenu;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// DAPプレビューコントローラ（サムネイルのコンテキストメニュー）
    /// </summary>
    public partial class DAPPreviewController
    {
        /// <summary>
        /// サムネイル上のコンテキストメニュー
        /// </summary>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> thumbnailContextMenuImage = null;

        /// <summary>
        /// サムネイル一覧の背景のコンテキストメニュー
        /// </summary>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> thumbnailContextMenuBackground = null;

        /// <summary>
        /// サムネイルのコンテキストメニューのイベントを追加する
        /// </summary>
        private void AddThumbnailContextMenuNotifyEventHandler()
        {
            // サムネイルのコンテキストメニュー表示イベント
            mainController.EventShowThumbnailContextMenu.Notify += MainControllerNotifyShowThumbnailContextMenu;
            // 画像全体のサイズ取得イベント
            mainController.EventGetFullImageSize.Notify += MainControllerNotifyGetFullImageSize;
            // 丸視野枠の変更イベント
            mainController.EventChangeCropRotateCircularInfo.Notify += MainControllerNotifyChangeCropRotateCircularInfo;
        }

        /// <summary>
        /// サムネイルのコンテキストメニューを作成する
        /// </summary>
        /// <remarks>
        /// The main app builds the menus when it initializes, before the first mode, layout and focus
        /// notices, which set their items' enabled state; the rename item answers the R key from then on.
        /// A tool on the App's controller (the RAW movie tool) has no thumbnail view and no such menu.
        /// </remarks>
        internal void CreateThumbnailContextMenu()
        {
            // Only the image menu is checked because both menus are always created together.
            if (thumbnailContextMenuImage != null)
            {
                return;
            }
            // Each menu gets its own strip; the stored array holds the DAPContextMenu items but
            // not the separators.
            var contextMenuStrip = new ContextMenuStrip();
            thumbnailContextMenuImage = new Tuple<ContextMenuStrip, DAPContextMenu[]>(contextMenuStrip, SetContextMenuStripThumbnail(contextMenuStrip));
            contextMenuStrip = new ContextMenuStrip();
            thumbnailContextMenuBackground = new Tuple<ContextMenuStrip, DAPContextMenu[]>(contextMenuStrip, SetContextMenuStripThumbnailBackground(contextMenuStrip));
        }

        /// <summary>
        /// サムネイル用のコンテキストメニューの項目を設定する
        /// </summary>
        /// <param name="contextMenuStrip"></param>
        private DAPContextMenu[] SetContextMenuStripThumbnail(ContextMenuStrip contextMenuStrip)
        {
            var list = new List<DAPContextMenu>();

            // セカンドウィンドウ表示
            // 32Bit版は非表示
            if (!JALLETORUtility.Is32BitProcess())
            {
                // Omitted in a 32-bit process, so there the array starts with the rotate menu.
                list.Add(DAPContextMenuOpenSecondWindow.Create(mainController, contextMenuStrip, true));
                // This separator belongs to the second-window item, so a 32-bit menu has no
                // leading separator.
                DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            }

            // 簡易的な回転
            list.Add(DAPContextMenuRotate.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // レートとチェックマーク
            var labelContext = DAPContextMenuLabel.Create(mainController, contextMenuStrip);
            // The label helper yields two menus, and both are kept in the list.
            list.Add(labelContext.CheckmarkMenu);
            list.Add(labelContext.RatingMenu);
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // レシピ
            list.Add(DAPContextMenuRecipe.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 切り取り・コピー・貼り付け・削除・ファイル名変更
            list.Add(DAPContextMenuCutCopy.Create(mainController, contextMenuStrip));
            list.Add(DAPContextMenuPaste.Create(mainController, contextMenuStrip));
            list.Add(DAPContextMenuDeleteFile.Create(mainController, contextMenuStrip));
            list.Add(DAPContextMenuRenameFile.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // コレクション
            list.Add(DAPContextMenuCollectionAdd.Create(mainController, contextMenuStrip));
            list.Add(DAPContextMenuCollectionRelease.Create(mainController, contextMenuStrip));
            list.Add(DAPContextMenuCollectionClear.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 選択解除
            list.Add(DAPContextMenuReleaseSelectedList.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // クラウド現像
            list.Add(DAPContextMenuCloudDevelop.Create(mainController, contextMenuStrip));
            list.Add(DAPContextMenuCloudDevelopCancel.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 画像情報ウインドウ
            list.Add(DAPContextMenuImageInfo.Create(mainController, contextMenuStrip, Settings.Default.ImageInfoWindowVisible));

            // The array order matches the order in which items were added to the strip.
            return list.ToArray();
        }

        /// <summary>
        /// サムネイル一覧の背景用のコンテキストメニューの項目を設定する
        /// </summary>
        /// <param name="contextMenuStrip"></param>
        private DAPContextMenu[] SetContextMenuStripThumbnailBackground(ContextMenuStrip contextMenuStrip)
        {
            var list = new List<DAPContextMenu>();

            // 全画面表示
            list.Add(DAPContextMenuFullScreen.Create(mainController, contextMenuStrip));
            // Every group except the last is followed by a separator.
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 並べ替え・絞り込み
            list.Add(DAPContextMenuThumbnailSortFilter.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // サムネイルの枠・サイズ・AFフレーム
            list.Add(DAPContextMenuThumbnailFrame.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            list.Add(DAPContextMenuThumbnailSize.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);
            list.Add(DAPContextMenuThumbnailAFFrame.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // サムネイル操作パネル
            list.Add(DAPContextMenuVisibleThumbnailControlPanel.Create(mainController, contextMenuStrip));
            DAPContextMenuToolStripSeparator.Create(contextMenuStrip);

            // 最新の情報に更新
            list.Add(DAPContextMenuRefresh.Create(mainController, contextMenuStrip));

            return list.ToArray();
        }

        /// <summary>
        /// フォーカス画像の全体サイズを通知
        /// </summary>
        /// <returns>画像全体のサイズ、フォーカス画像が無ければ Size.Empty</returns>
        private Size MainControllerNotifyGetFullImageSize()
        {
            var image = mainController.FocusThumbnail;
            // Returns Size.Empty when there is no focus thumbnail, rather than a null value.
            return image == null ? Size.Empty : image.GetImageFullSize();
        }

        /// <summary>
        /// 丸視野枠の変更を通知
        /// </summary>
        /// <param name="isChanging">変更中ならtrue</param>
        /// <param name="circularInfo">丸視野枠</param>
        private void MainControllerNotifyChangeCropRotateCircularInfo(bool isChanging, JalletorCircularInfo circularInfo)
        {
            // Forwards to each image view controller that has a preview process; with none,
            // nothing happens.
            Array.ForEach(GetImageViewControllersForProperty(), ivc => ivc.CropRotateSetCircularInfo(isChanging, circularInfo));
        }

        /// <summary>
        /// サムネイルのコンテキストメニュー表示を通知
        /// </summary>
        /// <param name="control">表示するコントロール</param>
        /// <param name="point">表示位置</param>
        /// <param name="inThumbnail">サムネイル上ならtrue、背景ならfalse</param>
        /// <param name="fullImagePoint">画像上の位置</param>
        private void MainControllerNotifyShowThumbnailContextMenu(Control control, Point point, bool inThumbnail, Point fullImagePoint)
        {
            // Builds the menus on first use if they were not built beforehand, and does nothing
            // after that.
            CreateThumbnailContextMenu();

            // inThumbnail picks the thumbnail menu; false picks the background menu.
            var info = inThumbnail ? thumbnailContextMenuImage : thumbnailContextMenuBackground;
            foreach (var menu in info.Item2)
            {
                // Only the second-window item is updated; the background menu and 32-bit menus
                // have none, so the loop changes nothing for them.
                if (menu is DAPContextMenuOpenSecondWindow)
                {
                    // セカンドウィンドウはクリックした画像の位置で開く
                    (menu as DAPContextMenuOpenSecondWindow).MousePointInImage = fullImagePoint;
                    (menu as DAPContextMenuOpenSecondWindow).WindowLocation = DAPMainWindow.Instance.Location;
                }
            }
            // ContextMenuStrip.Show(control, point) treats point as a position within control's
            // client area.
            info.Item1.Show(control, point);
        }
    }
}
