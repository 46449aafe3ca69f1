/*
 * Builds a "delete collection" submenu under a drop-down parent, with one entry for each
 * collection that is not automatic, and sends the chosen name to the controller for deletion. The
 * list is built once during construction and again each time the controller raises
 * EventUpdateCollectionList. Each rebuild disposes the earlier entries first. When no entry
 * qualifies, a disabled placeholder takes the place of the list.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DAPStrings.Properties;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuCollectionDelete : DAPContextMenu
    {
        #region 定数

        private const string DeleteCollectionMenuItemName = "menuItemDeleteCollection";

        #endregion 定数

        #region 実体

        /// <summary>
        /// Kept as a field because entries are created again on every update notification, long
        /// after the constructor returns.
        /// </summary>
        private bool isPreviewWindow;

        private ToolStripMenuItem menuItemDeleteCollection = new ToolStripMenuItem();

        #endregion 実体

        private DAPContextMenuCollectionDelete(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            this.isPreviewWindow = isPreviewWindow;
            this.InitContextMenu();
            parentMenuItem.DropDownItems.Add(this.menuItemDeleteCollection);
        }

        public static DAPContextMenuCollectionDelete Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuCollectionDelete(mainController, parentMenuItem, isPreviewWindow);
        }

        #region メニューイベント

        private void menuItemDeleteCollection_Click(object sender, System.EventArgs e)
        {
            if (!(sender is ToolStripMenuItem)) { return; }
            // An entry's name is the prefix plus the collection name, so removing the prefix gives
            // the name back: "menuItemDeleteCollectionTrip" becomes "Trip".
            string collectionName = (sender as ToolStripMenuItem).Name.Replace(DeleteCollectionMenuItemName, string.Empty);
            // 削除
            this.mainController.EventDeleteSelectedCollection.Request(collectionName);
        }

        #endregion メニューイベント

        #region 画面生成

        private void InitContextMenu()
        {
            // The placeholder gives the item a drop-down child before the first rebuild, which
            // starts by disposing the current children.
            SetCollectionNone();
            this.menuItemDeleteCollection.Tag = this;

            this.mainController.EventUpdateCollectionList.Notify += NotifyUpdateCollectionList;
            // Builds the list right away; the rebuild ignores its argument.
            NotifyUpdateCollectionList(null);
        }

        private void SetCollectionNone()
        {
            var menu1 = new ToolStripMenuItem();
            menu1.Text = Resources.LOCAL0755;				//[コレクションなし]
            menu1.Enabled = false;
            SetSubMenuItemInfo(this.menuItemDeleteCollection, DeleteCollectionMenuItemName, DAPStrings.Properties.Resources.LOCAL0034, menu1);
        }

        /// <summary>
        /// メニューの表示を構築する。
        /// </summary>
        /// <param name="collectionName"></param>
        private void NotifyUpdateCollectionList(string collectionName)
        {
            // Only leaf items are disposed; Clear then removes whatever is left, so the new list
            // starts empty.
            DisposeToolStripItem(this.menuItemDeleteCollection);
            this.menuItemDeleteCollection.DropDownItems.Clear();

            string[] nameArray = this.mainController.EventGetCollectionNameList.Request();
            var menuList = new List<ToolStripMenuItem>();
            System.Array.ForEach(nameArray, name =>
            {
                string collectionNameTmp = name;
                JalletorMWCollectionType collectionType = JalletorMWCollectionType.kJalletorMWCollectionTypeNormal;
                this.mainController.EventGetCollectionType.Request(collectionNameTmp, out collectionType);
                // Automatic collections get no delete entry; the type local starts as normal and
                // is overwritten through the out argument.
                if (collectionType == JalletorMWCollectionType.kJalletorMWCollectionTypeAuto)
                {
                    return;
                }

                var menu2 = new ToolStripMenuItem();
                // The Name carries the raw collection name for the click handler, while the text
                // goes through ReplaceAmpersandForText.
                SetMenuItemInfo(menu2, DeleteCollectionMenuItemName + name, name.ReplaceAmpersandForText(), null, null, this.menuItemDeleteCollection_Click);
                menuList.Add(menu2);
                // Each entry is either disabled outright in a preview window or registered with
                // the edit-mode and quick-check flags, and this happens again on every rebuild.
                if (isPreviewWindow)
                {
                    menu2.Enabled = false;
                }
                else
                {
                    RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode, menu2);
                }
            });

            ToolStripMenuItem[] menuArray = menuList.ToArray();
            // An empty list, such as when every collection is automatic, falls back to the
            // placeholder.
            if (menuArray.Length > 0)
            {
                // メニューにコンテキストメニューを持つタグを付ける
                foreach (var menu in menuArray)
                {
                    menu.Tag = this;
                }

                SetSubMenuItemInfo(this.menuItemDeleteCollection, DeleteCollectionMenuItemName, DAPStrings.Properties.Resources.LOCAL0034, menuArray);
            }
            else
            {
                SetCollectionNone();
            }
        }

        /// <summary>
        /// 指定のToolStripItemを完全に破棄をする
        /// </summary>
        /// <param name="menuItem"></param>
        private void DisposeToolStripItem(ToolStripMenuItem menuItem)
        {
            // Before each leaf is disposed, a DAPContextMenu found in its Tag is disposed and the
            // Tag cleared.
            System.Array.ForEach(DisposeToolStripItemSub(menuItem), m =>
            {
                if (m.Tag is DAPContextMenu)
                {
                    ((DAPContextMenu)m.Tag).Dispose();
                    m.Tag = null;
                }
                m.Dispose();
            });
        }

        /// <summary>
        /// Walks depth first and returns only leaves; an item with children gives its descendants
        /// rather than itself.
        /// </summary>
        private ToolStripItem[] DisposeToolStripItemSub(ToolStripItem menu)
        {
            var workToolStripMenuItem = new List<ToolStripItem>();

            var menuWithDropDown = menu as ToolStripMenuItem;
            if (menuWithDropDown != null && menuWithDropDown.DropDownItems.Count > 0)
            {
                foreach (var d in menuWithDropDown.DropDownItems)
                {
                    workToolStripMenuItem.AddRange(DisposeToolStripItemSub((ToolStripItem)d));
                }
            }
            else
            {
                workToolStripMenuItem.Add(menu);
            }

            return workToolStripMenuItem.ToArray();
        }

        #endregion 画面生成
    }
}
