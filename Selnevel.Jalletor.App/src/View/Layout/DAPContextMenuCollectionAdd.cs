/*
 * Provides the "add to collection" command in two forms. Under a drop-down parent it is a single
 * Ctrl+G item that adds the current targets to the collection selected in the controller. Under a
 * context menu strip it is an item whose submenu lists one entry per collection that is not
 * automatic. The list form starts with a disabled placeholder and is rebuilt, old entries disposed
 * first, each time the controller raises EventUpdateCollectionList. Both forms share one click
 * handler, which finds the collection name, skips automatic collections, gathers the file paths of
 * the target images and sends them to the controller.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuCollectionAdd : DAPContextMenu
    {
        #region 定数

        /// <summary>
        /// Prefix of every item name; a list entry's name is this prefix plus the collection name,
        /// and the click handler strips the prefix to get the name back.
        /// </summary>
        private const string AddCollectionMenuItemName = "menuItemAddCollection";

        #endregion 定数

        #region 実体

        private ToolStripMenuItem menuItemAddCollection = new ToolStripMenuItem();

        #endregion 実体
        
        private DAPContextMenuCollectionAdd(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            this.InitContextMenu(false, isPreviewWindow);
            parentMenuItem.DropDownItems.Add(this.menuItemAddCollection);
        }

        /// <summary>
        /// The context-menu form always builds the collection list and never takes the
        /// preview-window path.
        /// </summary>
        private DAPContextMenuCollectionAdd(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            this.InitContextMenu(true, false);
            parentMenuItem.Items.Add(this.menuItemAddCollection);
        }

        public static DAPContextMenuCollectionAdd Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuCollectionAdd(mainController, parentMenuItem, isPreviewWindow);
        }

        public static DAPContextMenuCollectionAdd Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuCollectionAdd(mainController, parentMenuItem);
        }

        private void menuItemAddCollection_Click(object sender, EventArgs e)
        {
            string collectionName = string.Empty;
            // Drop-down items mean the list form, where the clicked entry's name carries the
            // collection: "menuItemAddCollectionTrip" becomes "Trip". Without them, the shortcut
            // form uses the collection selected in the controller.
            if (this.menuItemAddCollection.DropDownItems.Count > 0)
            {
                if (!(sender is ToolStripMenuItem)) { return; }
                collectionName = (sender as ToolStripMenuItem).Name.Replace(AddCollectionMenuItemName, string.Empty);
            }
            else
            {
                collectionName = this.mainController.EventGetSelectedCollectionName.Request();
            }

            // An empty name ends the click here, for example when the sender's name is only the
            // prefix.
            if (collectionName.IsNullOrEmpty()) { return; }

            // Files are never added to a collection the controller reports as automatic; the local
            // starts as normal and is overwritten through the out argument.
            JalletorMWCollectionType collectionType = JalletorMWCollectionType.kJalletorMWCollectionTypeNormal;
            this.mainController.EventGetCollectionType.Request(collectionName, out collectionType);
            if (collectionType == JalletorMWCollectionType.kJalletorMWCollectionTypeAuto)
            {
                return;
            }
            
            List<string> filePathList = new List<string>();

            // Each target adds its own path plus its linked files. A movie adds every later part
            // in its NextMovie chain, and any other image adds its Child when it has one. Null
            // entries are skipped.
            Array.ForEach(this.mainController.EventGetApplyTargetImageList.Request(true, true, true), image =>
            {
                if (image != null)
                {
                    filePathList.Add(image.FullName);
                    if (image.IsMovieFile)
                    {
                        // もし先頭動画だったら
                        // 次の動画はそのファイルのみなので後ろの動画を足す
                        for (DSFImage tmp = image.NextMovie; tmp != null; tmp = tmp.NextMovie)
                        {
                            filePathList.Add(tmp.GetFullName());
                        }
                    }
                    else
                    {
                        // 前からはJPEGしかみないので最初がJPEG以外ならここは動かない
                        var jpeg = image.Child;
                        if (jpeg != null)
                        {
                            filePathList.Add(jpeg.FullName);
                        }
                    }
                }
            });

            // More than one path goes in one batch request, and exactly one goes through the
            // single-file request; with none, nothing is added. For example, one image with a
            // Child gives two paths and so uses the batch form.
            if (filePathList.Count > 1)
            {
                this.mainController.EventAddFilesCollection.Request(collectionName, filePathList.ToArray());
            }
            else if (filePathList.Count == 1)
            {
                this.mainController.EventAddFileCollection.Request(collectionName, filePathList[0]);
            }
            // The item count is requested even when no path was collected.
            this.mainController.EventCountCollectionItem.Request(collectionName);
        }

        #region 画面生成

        private void InitContextMenu(bool dispCollectionList, bool isPreviewWindow)
        {
            this.menuItemAddCollection.Tag = this;

            // List form: the placeholder stays until the first update notification, because no
            // list is built here.
            if (dispCollectionList)
            {
                SetCollectionNone();
                this.mainController.EventUpdateCollectionList.Notify += NotifyUpdateCollectionList;
            }
            else
            {
                // Shortcut form: a plain item on Ctrl+G, disabled outright in a preview window and
                // otherwise registered with the collection and thumbnail-focus flags.
                SetMenuItemInfo(this.menuItemAddCollection, AddCollectionMenuItemName, DAPStrings.Properties.Resources.LOCAL0030
                    , Keys.G | Keys.Control, null, menuItemAddCollection_Click);

                if (isPreviewWindow)
                {
                    this.menuItemAddCollection.Enabled = false;
                }
                else
                {
                    RegisterDisableMenuItem(
                          DAPTargetDisableConditions.NoExistsCollection | DAPTargetDisableConditions.ThumbnailListCollection
                        | DAPTargetDisableConditions.NoThumbnailFocus
                        , this. menuItemAddCollection);
                }
            }
        }

        private void SetCollectionNone()
        {
            // The placeholder is disabled, so the submenu shows an entry that cannot be clicked.
            var menu1 = new ToolStripMenuItem();
            menu1.Text = Resources.LOCAL0755;				//[コレクションなし]
            menu1.Enabled = false;
            SetSubMenuItemInfo(this.menuItemAddCollection, AddCollectionMenuItemName, DAPStrings.Properties.Resources.LOCAL0030, menu1);
        }

        /// <summary>
        /// アイテム編集コンテキストメニューのコレクション一覧更新通知を受けて、新規追加するコレクション一覧の選択部分を更新
        /// </summary>
        /// <param name="collectionName"></param>
        private void NotifyUpdateCollectionList(string collectionName)
        {
            // Old entries are disposed before Clear so that each rebuild leaves no discarded items
            // behind. The incoming collectionName is ignored; the full list is fetched again.
            DisposeToolStripItem(this.menuItemAddCollection);
            this.menuItemAddCollection.DropDownItems.Clear();

            string[] nameArray = this.mainController.EventGetCollectionNameList.Request();
            var menuList = new List<ToolStripMenuItem>();
            Array.ForEach(nameArray, name =>
            {
                var menu2 = new ToolStripMenuItem();
                string collectionNameTmp = name;
                JalletorMWCollectionType collectionType = JalletorMWCollectionType.kJalletorMWCollectionTypeNormal;
                this.mainController.EventGetCollectionType.Request(collectionNameTmp, out collectionType);
                if (collectionType == JalletorMWCollectionType.kJalletorMWCollectionTypeAuto)
                {
                    return;
                }
                // The Name keeps the raw collection name for the click handler to recover, while
                // the shown text goes through ReplaceAmpersandForText.
                SetMenuItemInfo(menu2, AddCollectionMenuItemName + name, name.ReplaceAmpersandForText(), null, null, menuItemAddCollection_Click);
                menuList.Add(menu2);
            });

            if (menuList.Count > 0)
            {
                var menuArray = menuList.ToArray();
                // メニューにコンテキストメニューを持つタグを付ける
                foreach (var menu in menuArray)
                {
                    menu.Tag = this;
                }

                // Every rebuild that has at least one entry registers the item again and calls
                // InitDisableContextMenuForAddCollection; an empty result falls back to the
                // placeholder instead.
                SetSubMenuItemInfo(this.menuItemAddCollection, AddCollectionMenuItemName, DAPStrings.Properties.Resources.LOCAL0030, menuArray);
                RegisterDisableMenuItem(DAPTargetDisableConditions.NoExistsCollection | DAPTargetDisableConditions.ThumbnailListCollection
                                      | DAPTargetDisableConditions.NoThumbnailFocus, this.menuItemAddCollection);
                InitDisableContextMenuForAddCollection();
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
            // For each item collected, a DAPContextMenu held in its Tag is disposed and the Tag
            // cleared, and then the item itself is disposed.
            Array.ForEach(DisposeToolStripItemSub(menuItem), m =>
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
        /// Walks the tree depth first and returns only leaves. An item with drop-down children
        /// gives its descendants rather than itself, so the submenu holder passed in is not
        /// returned when it has children.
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
