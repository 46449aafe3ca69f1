/*
 * Builds the whole menu bar for the main window or a preview window from eleven top-level menus in
 * a fixed order. Each menu is filled by DAPContextMenu* Create calls, and the parts they return
 * are collected into the list handed back to the caller. Separators are created as well but are
 * not collected. The isPreviewWindow and isSinglePreview flags are only passed through to the
 * parts that take them. The Tools menu also gets a plug-in submenu whose items are rebuilt on
 * request through the controller. At the end, a preview bar applies the current disable
 * conditions, while the main bar registers DAPMenuCommands, so the command events are answered
 * through the main window's parts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.Layout.ContextMenu;
using Selnevel.Jalletor.App.View.View;
using Resources = DAPStrings.Properties.Resources;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// ウィンドウのメニューバーを DAPContextMenu* のメニューパーツから組み立てる。
    /// メインウィンドウとプレビューウィンドウが使う。
    /// </summary>
    public static class DAPMenuBarBuilder
    {
        /// <summary>
        /// メニューバーを組み立てる
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="menuStrip">項目を入れるメニューバー</param>
        /// <param name="ownerForm">メニューバーを持つウィンドウ</param>
        /// <param name="isPreviewWindow">プレビューウィンドウのメニューか</param>
        /// <param name="isSinglePreview">1 画面固定のプレビューウィンドウか</param>
        /// <returns>作ったメニューパーツ (ウィンドウメニュー一覧)</returns>
        public static List<DAPContextMenu> Create(DAPController mainController, MenuStrip menuStrip, DAPBaseForm ownerForm, bool isPreviewWindow, bool isSinglePreview)
        {
            // Only parts returned by Create are collected. Separators and the plug-in submenu item
            // are added straight to the menus, so none of them is in this list.
            var list = new List<DAPContextMenu>();

            // ファイル
            var menuFile = AddTopMenuItem(menuStrip, "menuItemFile", Resources.LOCAL0019);
            list.Add(DAPContextMenuCloseWindow.Create(mainController, menuFile));
            DAPContextMenuToolStripSeparator.Create(menuFile);
            // Save, delete, the collection items and bookmark are told whether they are in a
            // preview window. Close, print and exit get the same arguments in both bars.
            list.Add(DAPContextMenuSave.Create(mainController, menuFile, isPreviewWindow));
            DAPContextMenuToolStripSeparator.Create(menuFile);
            list.Add(DAPContextMenuPrint.Create(mainController, menuFile));
            DAPContextMenuToolStripSeparator.Create(menuFile);
            list.Add(DAPContextMenuDeleteFile.Create(mainController, menuFile, isPreviewWindow));
            DAPContextMenuToolStripSeparator.Create(menuFile);
            list.Add(DAPContextMenuCollectionAdd.Create(mainController, menuFile, isPreviewWindow));
            list.Add(DAPContextMenuCollectionSelect.Create(mainController, menuFile, isPreviewWindow));
            list.Add(DAPContextMenuCollectionRelease.Create(mainController, menuFile, isPreviewWindow));
            list.Add(DAPContextMenuCollectionClear.Create(mainController, menuFile, isPreviewWindow));
            list.Add(DAPContextMenuCollectionDelete.Create(mainController, menuFile, isPreviewWindow));
            DAPContextMenuToolStripSeparator.Create(menuFile);
            list.Add(DAPContextMenuBookmark.Create(mainController, menuFile, isPreviewWindow));
            DAPContextMenuToolStripSeparator.Create(menuFile);
            list.Add(DAPContextMenuExit.Create(mainController, menuFile));

            // 編集
            var menuEdit = AddTopMenuItem(menuStrip, "menuItemEdit", Resources.LOCAL0038);
            // DAPMenuCommands.Register later looks, by the names menuItemCut, menuItemCopy and
            // menuItemPaste, only among the direct children of each top menu. An item with one of
            // those names hooks the clipboard notification only while it sits directly under a top
            // menu like this one.
            list.Add(DAPContextMenuUndoRedo.Create(mainController, menuEdit));
            DAPContextMenuToolStripSeparator.Create(menuEdit);
            list.Add(DAPContextMenuCutCopy.Create(mainController, menuEdit, isPreviewWindow));
            list.Add(DAPContextMenuPaste.Create(mainController, menuEdit, isPreviewWindow));
            DAPContextMenuToolStripSeparator.Create(menuEdit);
            list.Add(DAPContextMenuSelect.Create(mainController, menuEdit, isPreviewWindow));
            DAPContextMenuToolStripSeparator.Create(menuEdit);
            list.Add(DAPContextMenuThumbnailFocus.Create(mainController, menuEdit));
            DAPContextMenuToolStripSeparator.Create(menuEdit);
            list.Add(DAPContextMenuRecipe.Create(mainController, menuEdit));
            // RecipeSet is the only Edit part that is told whether the window is a one-screen
            // preview.
            list.Add(DAPContextMenuRecipeSet.Create(mainController, menuEdit, isSinglePreview));

            // 表示
            var menuView = AddTopMenuItem(menuStrip, "menuItemView", Resources.LOCAL0059);
            list.Add(DAPContextMenuModeLayout.Create(mainController, menuView));
            DAPContextMenuToolStripSeparator.Create(menuView);
            list.Add(DAPContextMenuPane.Create(mainController, menuView));
            list.Add(DAPContextMenuPaletteShowHide.Create(mainController, menuView));
            list.Add(DAPContextMenuPaletteFloatingDockingParent.Create(mainController, menuView));
            DAPContextMenuToolStripSeparator.Create(menuView);
            // The image info part starts from the saved ImageInfoWindowVisible setting rather than
            // from a window flag.
            list.Add(DAPContextMenuImageInfo.Create(mainController, menuView, Settings.Default.ImageInfoWindowVisible));
            // Full screen gets isSinglePreview, which is how the one-screen preview window gets a
            // different full-screen item.
            list.Add(DAPContextMenuFullScreen.Create(mainController, menuView, isSinglePreview));
            list.Add(DAPContextMenuRefresh.Create(mainController, menuView));

            // サムネイル
            var menuThumbnail = AddTopMenuItem(menuStrip, "menuItemThumbnail", Resources.LOCAL0082);
            list.Add(DAPContextMenuOpenPreviewWindow.Create(mainController, menuThumbnail));
            DAPContextMenuToolStripSeparator.Create(menuThumbnail);
            list.Add(DAPContextMenuVisibleThumbnailControlPanel.Create(mainController, menuThumbnail));
            list.Add(DAPContextMenuPinSetting.Create(mainController, menuThumbnail));
            DAPContextMenuToolStripSeparator.Create(menuThumbnail);
            list.Add(DAPContextMenuThumbnailSortFilter.Create(mainController, menuThumbnail));
            DAPContextMenuToolStripSeparator.Create(menuThumbnail);
            list.Add(DAPContextMenuThumbnailFrame.Create(mainController, menuThumbnail));
            list.Add(DAPContextMenuThumbnailSize.Create(mainController, menuThumbnail));
            list.Add(DAPContextMenuThumbnailAFFrame.Create(mainController, menuThumbnail));

            // プレビュー
            var menuPreview = AddTopMenuItem(menuStrip, "menuItemPreview", Resources.LOCAL0113);
            list.Add(DAPContextMenuVisiblePreviewControlPanel.Create(mainController, menuPreview));
            DAPContextMenuToolStripSeparator.Create(menuPreview);
            // Of the Preview parts, display and options get isSinglePreview. Options also gets a
            // fixed false ahead of it.
            list.Add(DAPContextMenuPreviewDisplay.Create(mainController, menuPreview, isSinglePreview));
            DAPContextMenuToolStripSeparator.Create(menuPreview);
            list.Add(DAPContextMenuPreviewImageSize.Create(mainController, menuPreview));
            DAPContextMenuToolStripSeparator.Create(menuPreview);
            list.Add(DAPContextMenuPreviewOption.Create(mainController, menuPreview, false, isSinglePreview));
            DAPContextMenuToolStripSeparator.Create(menuPreview);
            list.Add(DAPContextMenuPreviewSync.Create(mainController, menuPreview));

            // ラベル
            var menuLabel = AddTopMenuItem(menuStrip, "menuItemLabel", Resources.LOCAL0140);
            list.Add(DAPContextMenuCheckmark.Create(mainController, menuLabel));
            DAPContextMenuToolStripSeparator.Create(menuLabel);
            list.Add(DAPContextMenuRating.Create(mainController, menuLabel));

            // 画像
            var menuImage = AddTopMenuItem(menuStrip, "menuItemImage", Resources.LOCAL0154);
            list.Add(DAPContextMenuRotate.Create(mainController, menuImage));
            DAPContextMenuToolStripSeparator.Create(menuImage);
            list.Add(DAPContextMenuDustDeleteData.Create(mainController, menuImage));
            DAPContextMenuToolStripSeparator.Create(menuImage);
            list.Add(DAPContextMenuColorSpace.Create(mainController, menuImage));
            DAPContextMenuToolStripSeparator.Create(menuImage);
            list.Add(DAPContextMenuRestore.Create(mainController, menuImage));

            // ツール
            var menuTools = AddTopMenuItem(menuStrip, "menuItemTools", Resources.LOCAL0166);
            list.Add(DAPContextMenuRenameTool.Create(mainController, menuTools));
            list.Add(DAPContextMenuPhotoShop.Create(mainController, menuTools));
            DAPContextMenuToolStripSeparator.Create(menuTools);
            list.Add(DAPContextMenuExpHdrCompositeTool.Create(mainController, menuTools));
            list.Add(DAPContextMenuExtensionTools.Create(mainController, menuTools));
            DAPContextMenuToolStripSeparator.Create(menuTools);
            // プラグイン: 開くとき・ユーザープラグインが変わったときに項目を作り直す
            var menuPlugIn = new ToolStripMenuItem { Name = "menuItemPlugIn", Text = Resources.LOCAL0169 };
            menuTools.DropDownItems.Add(menuPlugIn);
            // The handler is on Tools' DropDownOpening, not on the submenu, so the plug-in items
            // are refreshed each time the Tools list opens, before the submenu can be reached.
            menuTools.DropDownOpening += (sender, e) => mainController.EventUpdatePlugInMenuItems.Request(menuPlugIn);
            // The delegate is kept in a local so that the same instance can be removed later. A
            // new lambda with the same body would not match and would not unsubscribe.
            Action userPlugInsUpdated = () => mainController.EventUpdatePlugInMenuItems.Request(menuPlugIn);
            mainController.NotifyUserPlugInsUpdated += userPlugInsUpdated;
            // The controller holds this handler. Removing it when the submenu is disposed stops a
            // closed window's menu from being rebuilt and kept referenced by the controller.
            menuPlugIn.Disposed += (sender, e) => mainController.NotifyUserPlugInsUpdated -= userPlugInsUpdated;
            // One request is made now so that the submenu already has its items before Tools is
            // first opened.
            mainController.EventUpdatePlugInMenuItems.Request(menuPlugIn);
            list.Add(DAPContextMenuPlugInSettings.Create(mainController, menuTools));
            DAPContextMenuToolStripSeparator.Create(menuTools);
            list.Add(DAPContextMenuCloudDevelop.Create(mainController, menuTools));
            list.Add(DAPContextMenuCloudDevelopCancel.Create(mainController, menuTools));
            list.Add(DAPContextMenuCloudLogin.Create(mainController, menuTools));
            list.Add(DAPContextMenuCloudInstall.Create(mainController, menuTools));
            list.Add(DAPContextMenuCloudUninstall.Create(mainController, menuTools));

            // 設定
            var menuSettings = AddTopMenuItem(menuStrip, "menuItemSettings", Resources.LOCAL0171);
            list.Add(DAPContextMenuThumbnailFilterSetting.Create(mainController, menuSettings, isPreviewWindow));
            list.Add(DAPContextMenuPreviewSettings.Create(mainController, menuSettings));
            list.Add(DAPContextMenuThumbnailDetailSetting.Create(mainController, menuSettings));
            list.Add(DAPContextMenuPreviewWindowSetting.Create(mainController, menuSettings));
            DAPContextMenuToolStripSeparator.Create(menuSettings);
            list.Add(DAPContextMenuToolBarCustomize.Create(mainController, menuSettings));
            list.Add(DAPContextMenuPrintFunction.Create(mainController, menuSettings));
            DAPContextMenuToolStripSeparator.Create(menuSettings);
            list.Add(DAPContextMenuSettings.Create(mainController, menuSettings));

            // ウィンドウ
            var menuWindow = AddTopMenuItem(menuStrip, "menuItemWindow", Resources.LOCAL0182);
            // ArrangeWindow is the only part that receives the owner form, and it gets the form
            // ahead of the controller.
            list.Add(DAPContextMenuArrangeWindow.Create(ownerForm, mainController, menuWindow));
            DAPContextMenuToolStripSeparator.Create(menuWindow);
            list.Add(DAPContextMenuCloseAllWindow.Create(mainController, menuWindow));
            DAPContextMenuToolStripSeparator.Create(menuWindow);
            list.Add(DAPContextMenuRearrangeLayoutWithEU.Create(mainController, menuWindow));

            // ヘルプ
            var menuHelp = AddTopMenuItem(menuStrip, "menuItemHelp", Resources.LOCAL0187);
            list.Add(DAPContextMenuVersion.Create(mainController, menuHelp));
            DAPContextMenuToolStripSeparator.Create(menuHelp);
            list.Add(DAPContextMenuAutoUpdate.Create(mainController, menuHelp));
            list.Add(DAPContextMenuExtensionUpdateDownLoad.Create(mainController, menuHelp));
            DAPContextMenuToolStripSeparator.Create(menuHelp);
            list.Add(DAPContextMenuActivation.Create(mainController, menuHelp));

            // 後から開くプレビューウィンドウの項目へ、今のモードなどの無効条件を反映する
            // (メインウィンドウはレイアウトを組んでから反映する)
            if (isPreviewWindow)
            {
                // Preview windows are opened after the layout is set up, so their items take the
                // current disable conditions at creation. This is a static call on DAPContextMenu
                // rather than one on the parts in this list.
                DAPContextMenu.InitDisableContextMenuForPreviewWindow();
            }
            else
            {
                // メニューのコマンドに答えるのはメインウィンドウのメニュー
                DAPMenuCommands.Register(mainController, ownerForm, list, menuStrip);
            }

            // The caller keeps this list. DAPMenuCommands also holds the main window's list to
            // update check marks on the parts in it.
            return list;
        }

        /// <summary>
        /// メニューバーに最上位の項目を足す
        /// </summary>
        private static ToolStripMenuItem AddTopMenuItem(MenuStrip menuStrip, string name, string text)
        {
            // The Name lets the top menus be told apart by name, and the Text is the localized
            // caption taken from resources.
            var menuItem = new ToolStripMenuItem { Name = name, Text = text };
            menuStrip.Items.Add(menuItem);
            return menuItem;
        }
    }
}
