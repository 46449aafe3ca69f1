/*
 * Adds two items to a drop-down menu: one closes all preview windows (Ctrl+Alt+W) and one closes
 * all second windows (Ctrl+Shift+W). The close-all-preview item picks the single-preview or
 * multi-preview close routine according to the current layout. The second-window item and the
 * separator before it are attached only when JALLETORUtility.Is32BitProcess returns false. The
 * preview item is disabled in edit mode, in quick-check mode or when no preview window is open;
 * the second-window item is disabled when no second window is open.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニュー表示ウィンドウすべて閉じる部分
    /// </summary>
    public class DAPContextMenuCloseAllWindow : DAPContextMenu
    {
        /// <summary>
        /// 親メニュー項目の作成(引数がEditMenuItemの方が適切)
        /// </summary>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuCloseAllWindow(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu();

            // コンテキストメニューアイテムの追加
            parentMenuItem.DropDownItems.Add(this.menuItemCloseAllPreviewWindow);
            // 2つ目のウインドウの有無
            if (JALLETORUtility.Is32BitProcess() == false)
            {
                // セパレータ
                DAPContextMenuToolStripSeparator.Create(parentMenuItem);
                // The second-window item is registered for disabling in InitContextMenu even when
                // this branch skips adding it to the menu.
                parentMenuItem.DropDownItems.Add(this.menuItemCloseAllSecondWindow);
            }
        }

        /// <summary>
        /// These field initializers run before the constructor body, so the items already exist
        /// when InitContextMenu is called.
        /// </summary>
        private ToolStripMenuItem menuItemCloseAllPreviewWindow = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCloseAllSecondWindow = new ToolStripMenuItem();

        #region 公開メソッド

        /// <summary>
        /// This factory is the only public way to build the part, because the constructor is
        /// private.
        /// </summary>
        public static DAPContextMenuCloseAllWindow Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuCloseAllWindow(mainController, parentMenuItem);
        }

        #endregion
        
        #region イベントハンドラ

        private void menuItemCloseAllPreviewWindow_Click(object sender, EventArgs e)
        {
            // 他のイベントハンドラを参考、ウィンドウ閉じる処理
            if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
            {
                // Returning here means the multi-preview close routine is not also run in
                // single-preview layout.
                DAPWindowUtility.CloseAllSinglePreviewWindow();
                return;
            }
            DAPWindowUtility.CloseAllMultiPreviewWindow();
        }
        private void menuItemCloseAllSecondWindow_Click(object sender, EventArgs e)
        {
            // This delegates straight to DAPWindowUtility without checking the layout.
            DAPWindowUtility.CloseAllSecondWindow();
        }

        #endregion

        #region コンテキストメニュー生成/クリックイベントハンドラ

        /// <summary>
        /// メンバ変数の値を初期化して、メニュー項目にイベントハンドラを紐づける
        /// 項目を追加した場合はここで設定する
        /// </summary>
        private void InitContextMenu()
        {
            // 表示文字列/名前/文字列/イベントハンドラ/ショートカットキー/その他大雑把なパラメータ設定
            this.menuItemCloseAllPreviewWindow.Tag = this;
            // The Tag on each item refers back to this part.
            this.menuItemCloseAllSecondWindow.Tag = this;
            // プレビューウィンドウすべて閉じるボタン設定
            SetMenuItemInfo(this.menuItemCloseAllPreviewWindow, "menuItemCloseAllPreviewWindow",
                Resources.LOCAL0185 ,// プレビューウィンドウすべて閉じる
                Keys.Alt | Keys.W | Keys.Control, null, this.menuItemCloseAllPreviewWindow_Click);
            // セカンドウインドウすべて閉じるボタン設定
            SetMenuItemInfo(this.menuItemCloseAllSecondWindow, "menuItemCloseAllSecondWindow",
                Resources.LOCAL0186 ,// セカンドウィンドウすべて閉じる
                Keys.Shift | Keys.Control |Keys.W, null, this.menuItemCloseAllSecondWindow_Click);

            // 編集モード中、クイックチェックモード中、プレビューウインドウが開かれていない、の場合は、無効
            RegisterDisableMenuItem(
                DAPTargetDisableConditions.SelectEditMode |
                DAPTargetDisableConditions.QuickCheckMode |
                DAPTargetDisableConditions.NoPreviewWindow,
                menuItemCloseAllPreviewWindow);
            // セカンドウインドウが開かれていない、の場合は、無効
            RegisterDisableMenuItem(DAPTargetDisableConditions.NoSecondWindow, menuItemCloseAllSecondWindow);
        }

        #endregion
    }
}
