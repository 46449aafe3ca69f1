/*
 * Adds Ctrl+Z and Ctrl+Y items to a parent drop-down menu; they undo or redo on every non-null
 * image the controller returns as an apply target. It also handles undo steps produced during a
 * drag. When the controller reports such a step while the Undo item is disabled, a static flag is
 * set and a one-shot EnabledChanged handler is attached. The next change of the item's enabled
 * state then runs Undo if the item became enabled. A click on Undo clears the flag and detaches
 * that handler, so a pending drag undo is not run a second time.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Undo/Redoを指定するコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuUndoRedo : DAPContextMenu
    {
        /// <summary>
        /// ドラッグ中にUndo処理が連続した時用のフラグ
        /// ※スタートとエンドで別々にEventStackDraggingUndoが飛んできてしまう
        /// </summary>
        private static bool undoStacked = false;

        /// <summary>
        /// Undoのメニュー
        /// </summary>
        private ToolStripMenuItem menuItemUndo = new ToolStripMenuItem();

        /// <summary>
        /// Redoのメニュー
        /// </summary>
        private ToolStripMenuItem menuItemRedo = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private DAPContextMenuUndoRedo(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            InitContextMenu();
            AddNotifyEventHandler();
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }

        /// <summary>
        /// DAPContextMenuUndoRedo クラスのインスタンスを作成します
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        public static DAPContextMenuUndoRedo Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuUndoRedo(mainController, parentMenuItem);
        }

        /// <summary>
        /// クリックすると、Undo処理を行う
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemUndo_Click(object sender, EventArgs e)
        {
            // Undo runs before the flag is cleared and the handler removed. Removing the handler
            // after the click stops a later enabled-state change from triggering a second Undo.
            Undo();
            // ドラッグ中のUndo情報を削除
            if (undoStacked)
            {
                undoStacked = false;
            }

            // Undoメニューの活性状態の変化に応じてUndoメソッドが動作しないようデリゲートを削除
            menuItemUndo.EnabledChanged -= menuItemUndo_EnabledChanged;
        }

        /// <summary>
        /// Undoメニューの活性状態の変化時に動作するメソッド
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemUndo_EnabledChanged(object sender, EventArgs e)
        {
            // ドラッグ中に連続でイベントが発生した場合を考慮してフラグで処理
            if (undoStacked)
            {
                // ドラッグ中のUndo情報を削除
                undoStacked = false;
                // The flag is cleared even when the item became disabled, so in that case the
                // pending drag undo is dropped without running.
                if (menuItemUndo.Enabled)
                {
                    Undo();
                }
            }

            // Undoメニューの活性状態の変化に応じてUndoメソッドが動作しないようデリゲートを削除
            menuItemUndo.EnabledChanged -= menuItemUndo_EnabledChanged;
        }

        /// <summary>
        /// クリックすると、Redo処理を行う
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemRedo_Click(object sender, EventArgs e)
        {
            Redo();
        }

        /// <summary>
        /// メニューアイテムを定義します
        /// </summary>
        private void InitContextMenu()
        {
            // Tagの設定
            menuItemUndo.Tag = this;
            menuItemRedo.Tag = this;

            // 各メニューアイテム初期化
            SetMenuItemInfo(menuItemUndo, "menuItemUndo", DAPStrings.Properties.Resources.LOCAL0039, Keys.Z | Keys.Control, string.Empty, menuItemUndo_Click);
            // The Enabled state of both items is tied to the NoUndo and NoRedo disable conditions
            // registered below. The drag handling relies on those conditions changing the Undo
            // item's Enabled property.
            SetMenuItemInfo(menuItemRedo, "menuItemRedo", DAPStrings.Properties.Resources.LOCAL0040, Keys.Y | Keys.Control, string.Empty, menuItemRedo_Click);

            // Undo操作できない場合は選択不可
            RegisterDisableMenuItem(DAPTargetDisableConditions.NoUndo, menuItemUndo);

            // Redo操作できない場合は選択不可
            RegisterDisableMenuItem(DAPTargetDisableConditions.NoRedo, menuItemRedo);
        }

        /// <summary>
        /// メニューアイテムを ToolStripItem 配列として作成します
        /// </summary>
        /// <returns>変換されたToolStripItem配列</returns>
        private ToolStripItem[] CreateToolStripItems()
        {
            ToolStripMenuItem[] tsmi = { menuItemUndo, menuItemRedo };
            return tsmi;
        }

        /// <summary>
        /// Undo処理を実行
        /// </summary>
        private void Undo()
        {
            // アクティブウインドウ取得
            Array.ForEach(mainController.EventGetApplyTargetImageList.Request(true, true, true), i =>
            {
                // Null entries in the target array are skipped, so a missing image does not stop
                // the others from being undone.
                if (i != null)
                {
                    i.Undo();
                }
            });
        }

        /// <summary>
        /// Redo処理を実行
        /// </summary>
        private void Redo()
        {
            // アクティブウインドウ取得
            Array.ForEach(mainController.EventGetApplyTargetImageList.Request(true, true, true), i =>
            {
                // Redo uses the same target list and null check as Undo.
                if (i != null)
                {
                    i.Redo();
                }
            });

        }

        /// <summary>
        /// 各Notifyイベントを処理を登録
        /// </summary>
        private void AddNotifyEventHandler()
        {
            mainController.EventStackDraggingUndo.Notify += NotifyStackDraggingUndo;
        }

        /// <summary>
        /// ドラッグ中のイベントに対して呼ばれるメソッド
        /// </summary>
        private void NotifyStackDraggingUndo()
        {
            // Only the first drag notification while the item is disabled attaches the handler. A
            // second notification, for example from the end of the same drag, finds undoStacked
            // already true and does nothing. Because the flag is static, it is shared by every
            // instance of this class.
            if (!undoStacked && !menuItemUndo.Enabled)
            {
                // ドラッグ中のUndo情報が溜まっている
                undoStacked = true;
                // メニューの活性状態の変化を検知してUndo実行を行う
                //   現像条件でなくUndo可能の場合→ドラッグ中のUndo情報リストを使用してUndo実行
                menuItemUndo.EnabledChanged -= menuItemUndo_EnabledChanged;
                // Removing before adding keeps at most one copy of the handler attached, so one
                // enabled-state change runs Undo at most once.
                menuItemUndo.EnabledChanged += menuItemUndo_EnabledChanged;
            }
        }
    }
}
