/*
 * Builds a submenu that lists the controller's collections and lets the user pick one as the
 * selected collection. The submenu is rebuilt from EventGetCollectionNameList each time
 * EventUpdateCollectionList fires, and its check marks follow EventSelectCollectionChanged. A
 * click only sends EventChangeSelectedCollection and leaves the check mark to that notification.
 * Each item's Name is SelectCollectionMenuItemName followed by the collection name, and that
 * string is what links an item, its check state and its click. When no collection survives
 * filtering, a single disabled placeholder stands in for the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コレクション選択切り替えメニュー
    /// </summary>
    public class DAPContextMenuCollectionSelect : DAPContextMenu
    {
        #region [メンバ]
        /// <summary>
        /// Prefix of every collection item's Name; the top item uses it alone. For a collection
        /// named Studio the item Name is menuItemSelectCollectionStudio.
        /// </summary>
        private const string SelectCollectionMenuItemName = "menuItemSelectCollection";
        /// <summary>
        /// When true, collection items are created disabled instead of being registered for
        /// mode-based disabling.
        /// </summary>
        private bool isPreviewWindow;

        /// <summary>コレクション選択</summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemSelectCollection = new System.Windows.Forms.ToolStripMenuItem();

        /// <summary>コレクションメニューリスト</summary>
        private System.Windows.Forms.ToolStripMenuItem[] menuItemCollectionList = new System.Windows.Forms.ToolStripMenuItem[0];
        #endregion

        #region [Create]
        /// <summary>コンストラクタ</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        /// <param name="isPreviewWindow">プレビューウィンドウならTrue</param>
        private DAPContextMenuCollectionSelect(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
            : base(mainController)
        {
            // Must be set before InitContextMenu, because the rebuild it triggers reads this flag.
            this.isPreviewWindow = isPreviewWindow;

            // 各メニュー初期化
            this.InitContextMenu();

            // The parent receives only the single top item; the collection items live in that
            // item's drop-down.
            parentMenuItem.DropDownItems.Add(this.menuItemSelectCollection);
        }

        /// <summary>コントロールの作成</summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        /// <param name="isPreviewWindow">プレビューウィンドウならTrue</param>
        public static DAPContextMenuCollectionSelect Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuCollectionSelect(mainController, parentMenuItem, isPreviewWindow);
        }
        #endregion

        #region[ 各種メニュー生成 ]
        /// <summary>
        /// メニュー初期化
        /// </summary>
        private void InitContextMenu()
        {
            // Gives the top item its text and a placeholder child first, so the first rebuild
            // already finds a child to dispose.
            this.SetCollectionNone();

            this.menuItemSelectCollection.Tag = this;

            // コレクション名一覧変更イベント通知を追加
            this.mainController.EventUpdateCollectionList.Notify += this.NotifyUpdateCollectionList;

            //選択コレクション変更通知(装飾用)
            this.mainController.EventSelectCollectionChanged.Notify += this.NotifySelectCollectionChanged;

            //初期化
            NotifyUpdateCollectionList(null);
            // The rebuild above passes null, which matches no item, so the current selection is
            // fetched and applied separately.
            NotifySelectCollectionChanged(this.mainController.EventGetSelectedCollectionName.Request());
        }

        /// <summary>
        /// Resets the top item to one disabled entry with text LOCAL0755. It is used before the
        /// first rebuild and whenever no selectable collection exists.
        /// </summary>
        private void SetCollectionNone()
        {
            ToolStripMenuItem menuItemCollectionListNone = new ToolStripMenuItem();
            menuItemCollectionListNone.Text = global::DAPStrings.Properties.Resources.LOCAL0755;
            menuItemCollectionListNone.Enabled = false;

            this.SetSubMenuItemInfo(this.menuItemSelectCollection, SelectCollectionMenuItemName, global::DAPStrings.Properties.Resources.LOCAL0031, new System.Windows.Forms.ToolStripMenuItem[] { menuItemCollectionListNone });
        }

        /// <summary>
        /// Rebuilds the drop-down from scratch. It disposes the old leaf items, queries the current
        /// names and skips scan-print collections. It then either installs the new items and
        /// reapplies the check for collectionName, or falls back to the placeholder.
        /// </summary>
        private void NotifyUpdateCollectionList(string collectionName)
        {
            // Only leaf descendants are disposed, because the top item always holds at least one
            // child here: the placeholder or the previous collection items.
            this.DisposeToolStripItem(this.menuItemSelectCollection);
            // Empties the drop-down before the new items are added.
            this.menuItemSelectCollection.DropDownItems.Clear();

            // コレクション一覧を取得
            var array = mainController.EventGetCollectionNameList.Request();

            var menuList = new List<ToolStripMenuItem>();

            Array.ForEach(array, (name) =>
            {
                ToolStripMenuItem menu = new ToolStripMenuItem();

                string collectionNameTemp = name;
                JalletorMWCollectionType collectionType = default(JalletorMWCollectionType);
                // The type is looked up for each name so that scan-print collections can be
                // filtered out below.
                mainController.EventGetCollectionType.Request(collectionNameTemp, out collectionType);

                // スキャンプリントコレクションは表示しない
                if (collectionType == JalletorMWCollectionType.ScanPrint)
                {
                    // Returning from the lambda skips only this name; the loop continues with the
                    // next one.
                    return;
                }

                // Name carries the raw collection name for matching and clicking, while the
                // display text goes through ReplaceAmpersandForText.
                this.SetMenuItemInfo(menu, SelectCollectionMenuItemName + name, collectionNameTemp.ReplaceAmpersandForText(), default(Keys?), null, new System.EventHandler(this.menuItemCollectionSelect_Click));

                menuList.Add(menu);

                // プレビューウィンドウ起動時はコレクションを変更できないようにする
                if (this.isPreviewWindow)
                {
                    // Disabled for good in the preview window, so the selection cannot change
                    // there.
                    menu.Enabled = false;
                }
                else
                {
                    // 無効状態を登録する
                    this.RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, menu);
                }
            });

            // Holds only the items actually added. It is empty when the controller returned no
            // names or every one was scan-print.
            this.menuItemCollectionList = menuList.ToArray();

            if (this.menuItemCollectionList.Length > 0)
            {
                foreach (ToolStripMenuItem menu in this.menuItemCollectionList)
                {
                    menu.Tag = this;
                }

                // Replaces the previous children with the new collection items.
                this.SetSubMenuItemInfo(this.menuItemSelectCollection, SelectCollectionMenuItemName, global::DAPStrings.Properties.Resources.LOCAL0031, this.menuItemCollectionList);

                // Reapplies the check mark for the name passed with the update. With null, as at
                // start-up, nothing is checked.
                this.NotifySelectCollectionChanged(collectionName);
            }
            else
            {
                // Nothing selectable remains, so the disabled placeholder returns.
                this.SetCollectionNone();
            }
        }

        /// <summary>
        /// Checks the item whose Name equals the prefix plus collectionName and unchecks all
        /// others. An unknown or null name leaves every item unchecked.
        /// </summary>
        private void NotifySelectCollectionChanged(string collectionName)
        {
            Array.ForEach(this.menuItemCollectionList, (item) =>
            {
                item.Checked = item.Name == (SelectCollectionMenuItemName + collectionName);
            });
        }
        #endregion

        #region[ 共通処理 ]
        /// <summary>
        /// メニュー項目を破棄する
        /// </summary>
        /// <param name="menuItem">メニュー項目</param>
        private void DisposeToolStripItem(System.Windows.Forms.ToolStripMenuItem menuItem)
        {

            // For each leaf whose Tag holds a DAPContextMenu, that menu is disposed and the Tag
            // cleared before the item itself is disposed.
            Array.ForEach(DisposeToolStripItemSub(menuItem) , (m) =>
            {
                if (m.Tag is DAPContextMenu)
                {
                    (m.Tag as DAPContextMenu).Dispose();
                    m.Tag = null;
                }

                m.Dispose();
            });
        }

        /// <summary>
        /// 破棄対象のメニュー項目を取得する
        /// </summary>
        /// <param name="menu">メニュー項目</param>
        private ToolStripItem[] DisposeToolStripItemSub(System.Windows.Forms.ToolStripItem menu)
        {
            // Collects leaves depth-first. An item with drop-down children contributes its
            // descendants' leaves; any other item contributes itself. Example: a top item with
            // children A and B, where B has child C, yields A, C.
            List<ToolStripItem> menuItemList = new List<ToolStripItem>();

            ToolStripMenuItem menuItem = menu as ToolStripMenuItem;
            if (menuItem != null && menuItem.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem item in menuItem.DropDownItems)
                {
                    menuItemList.AddRange(DisposeToolStripItemSub(item));
                }
            }
            else
            {
                menuItemList.Add(menu);
            }

            return menuItemList.ToArray();
        }
        #endregion

        #region [イベントハンドラ]
        /// <summary>
        /// コレクション選択押下
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void menuItemCollectionSelect_Click(object sender, EventArgs e)
        {
            // Ignores senders that are not menu items.
            if ((sender is ToolStripMenuItem) == false)
            {
                return;
            }

            // Recovers the collection name by removing the prefix from the item Name. The check
            // mark is updated later through EventSelectCollectionChanged, not here.
            string collectionName = (sender as ToolStripMenuItem).Name.Replace(SelectCollectionMenuItemName, string.Empty);

            this.mainController.EventChangeSelectedCollection.Request(collectionName);
        }
        #endregion
    }
}
