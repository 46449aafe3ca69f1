/*
 * Adds one item that asks the controller, through EventRemoveAllItemsFromCollection, to remove
 * every item from the collection. The drop-down overload takes isPreviewWindow: when it is true,
 * the item is switched off permanently and never registered with the disable manager. Otherwise
 * the item is registered to be disabled in three cases: when the thumbnail list is not the
 * collection, when it shows the cloud box, or when it has no items. The ContextMenuStrip overload
 * always takes the registered path, because it passes false.
 */
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニュー表示コレクションメニューの部分
    /// </summary>
    public class DAPContextMenuCollectionClear : DAPContextMenu
    {
        /// <summary>
        /// isPreviewWindow only decides how InitContextMenu handles enabling; it has no effect on
        /// where the item is attached.
        /// </summary>
        private DAPContextMenuCollectionClear(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu(isPreviewWindow);

            // コンテキストメニューアイテムの追加
            parentMenuItem.DropDownItems.Add(this.menuItemCollectionAllRelease);            
        }

        // プレビュー画面から呼ぶやつだあああ
        private DAPContextMenuCollectionClear(DAPController mainController, ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu(false);

            // Here the item is added at the top level of the ContextMenuStrip instead of under a
            // drop-down item.
            parentMenuItem.Items.Add(this.menuItemCollectionAllRelease);
        }

        /// <summary>
        /// This field is initialized before either constructor body runs.
        /// </summary>
        private ToolStripMenuItem menuItemCollectionAllRelease = new ToolStripMenuItem();

        #region 公開メソッド

        /// <summary>
        /// 全項目解除メニューの生成
        /// </summary>
        /// <param name="parentMenuItem">ここは生成前だからロードされるまで存在しない、だから初期化で登録するのがよろしい</param>
        /// <param name="isPreviewWindow">プレビューウィンドウ内コンテキストメニューか</param>
        /// <returns></returns>
        public static DAPContextMenuCollectionClear Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            // The part is built and attached to the parent in one step, because the constructors
            // are private.
            return new DAPContextMenuCollectionClear(mainController, parentMenuItem, isPreviewWindow);
        }

        // プレビュー画面から呼ぶやつだあああ
        public static DAPContextMenuCollectionClear Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            // This overload has no isPreviewWindow argument and always registers the item with the
            // disable manager.
            return new DAPContextMenuCollectionClear(mainController, parentMenuItem);
        }

        #endregion
        
        #region イベントハンドラ

        /// <summary>
        /// The request carries no arguments; the controller decides which collection to clear.
        /// </summary>
        private void menuItemCollectionAllRelease_Click(object sender, System.EventArgs e)
        {
            // 全項目削除の通知をする
            mainController.EventRemoveAllItemsFromCollection.Request();
        }

        #endregion

        #region コンテキストメニュー生成/クリックイベントハンドラ

        /// <summary>
        /// メンバ変数の値を初期化して、メニュー項目にイベントハンドラを紐づける
        /// 項目を追加した場合はここで設定する
        /// </summary>
        private void InitContextMenu(bool isPreviewWindow)
        {
            // 全項目解除ボタン設定 
            menuItemCollectionAllRelease.Tag = this;
            // Passing null for keys leaves the item without a shortcut.
            SetMenuItemInfo(this.menuItemCollectionAllRelease, "menuItemCollectionAllRelease",
                Resources.LOCAL0033 ,// 全項目解除
                null, string.Empty, this.menuItemCollectionAllRelease_Click);
            // When this is true, the item is disabled directly and kept out of the manager, so
            // manager updates never re-enable it and Dispose has nothing to deregister.
            if (isPreviewWindow)
            {
                // プレビュー状態で使用された場合は、無効にする
                this.menuItemCollectionAllRelease.Enabled = false;
            }
            else
            {
                // コレクションビューの時とサムネイルビューの時は有効化する
                // 特定ビュー以外からの使用だが、汎用的に内部で制御している為、プロパティにして見せたくない
                RegisterDisableMenuItem(
                    DAPTargetDisableConditions.ThumbnailListExceptCollection |
                    DAPTargetDisableConditions.ThumbnailListCloudBox |
                    DAPTargetDisableConditions.NoThumbnailItem,
                    menuItemCollectionAllRelease);
            }
        }
        #endregion
    }
}
