/*
 * Adds one Ctrl+W item to a parent drop-down menu. A click asks the main controller to close the
 * active preview window and then hands focus to another preview window. Create is the only way in.
 * The private constructor sets up the item and then attaches it to the parent, so the item is
 * complete before it can be seen. The item is registered to be disabled while the main window is
 * the active one.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using DAPStrings.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// ウインドウを閉じるを指定するコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuCloseWindow : DAPContextMenu
    {
        /// <summary>
        /// ウインドウを閉じる
        /// </summary>
        private ToolStripMenuItem menuItemCloseActiveWindow = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private DAPContextMenuCloseWindow(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            // Initialization must run before the Add below, so the parent receives an item whose
            // text, shortcut, click handler and disable condition are already set.
            InitContextMenu();
            parentMenuItem.DropDownItems.Add(menuItemCloseActiveWindow);
        }

        /// <summary>
        /// DAPContextMenuCloseWindow クラスのインスタンスを作成します
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        public static DAPContextMenuCloseWindow Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuCloseWindow(mainController, parentMenuItem);
        }

        /// <summary>
        /// 閉じるメニュークリック
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemCloseActiveWindow_Click(object sender, EventArgs e)
        {
            // プレビューウインドウを閉じる
            mainController.EventClosePreviewWindow.Request();

            // 閉じた後に、再取得したリストから最上位のウインドウをアクティブにする
            List<DAPPreviewWindow> windowList = DAPLayoutManager.Instance.AllSinglePreviewWindowList;
            // The list is read again after the close request, so it holds only the remaining
            // windows. When none remain, nothing is activated and no active-window change is
            // requested.
            if (windowList.Count > 0)
            {
                windowList[0].Activate();
                mainController.EventChangeActivePreviewWindow.Request(windowList[0].ThumbnailID);
            }

        }

        /// <summary>
        /// メニューアイテムを定義します
        /// </summary>
        private void InitContextMenu()
        {
            // Tagの設定
            menuItemCloseActiveWindow.Tag = this;

            // 各メニューアイテム初期化
            SetMenuItemInfo(menuItemCloseActiveWindow, "menuItemNameCloseActiveWindow", DAPStrings.Properties.Resources.LOCAL0020, Keys.W | Keys.Control, null, menuItemCloseActiveWindow_Click);

            // メインウインドウがアクティブならばメニューを選択不可
            RegisterDisableMenuItem(DAPTargetDisableConditions.ActiveWindowIsMainWindow, menuItemCloseActiveWindow);
        }
    }
}
