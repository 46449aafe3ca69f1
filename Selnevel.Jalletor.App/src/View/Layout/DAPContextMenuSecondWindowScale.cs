/*
 * Builds the preview-scale context menu: eight checkable items, Fit and 12.5% through 400%,
 * appended directly to the top level of a given ContextMenuStrip. Every item shares one click
 * handler. That handler matches the clicked item by reference to its JALLETORPreviewRegistryScales
 * constant. When NotifyChangeImageRatio has subscribers, the ratio goes to them and the checkmarks
 * are refreshed here; otherwise it goes to the controller's EventChangePreviewImageScale request.
 * SetPreviewImageScale is the public way to move the checkmark: it checks the item whose constant
 * equals the given scale and unchecks the others.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.Layout
{
    using DAPStrings = DAPStrings.Properties;
    /// <summary>
    /// DAPコンテキストメニュー───プレビュースケール
    /// </summary>
    public class DAPContextMenuSecondWindowScale : DAPContextMenu
    {
        #region フィールド

        /// <summary>
        /// メニュー項目───[縮小率]───[フィット]
        /// </summary>
        private ToolStripMenuItem menuItemFit = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[縮小率]───[12.5%]
        /// </summary>
        private ToolStripMenuItem menuItem12_5 = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[縮小率]───[25%]
        /// </summary>
        private ToolStripMenuItem menuItem25 = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[縮小率]───[50%]
        /// </summary>
        private ToolStripMenuItem menuItem50 = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[縮小率]───[100%]
        /// </summary>
        private ToolStripMenuItem menuItem100 = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[縮小率]───[200%]
        /// </summary>
        private ToolStripMenuItem menuItem200 = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[縮小率]───[300%]
        /// </summary>
        private ToolStripMenuItem menuItem300 = new ToolStripMenuItem();

        /// <summary>
        /// メニュー項目───[縮小率]───[400%]
        /// </summary>
        private ToolStripMenuItem menuItem400 = new ToolStripMenuItem();

        #endregion

        #region イベント

        /// <summary>
        /// プレビュー画像倍率変更イベント
        /// </summary>
        public event Action<float> NotifyChangeImageRatio;

        #endregion

        #region メソッド───コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メイン画面のコントローラのインスタンス</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        private DAPContextMenuSecondWindowScale(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            // メニュー初期化
            this.InitContextMenu();
            // メニューに項目追加
            parentMenuItem.Items.AddRange(this.CreateToolStripItems());
        }

        #endregion

        #region スタティックメソッド

        /// <summary>
        /// 新しいDAPContextMenuSecondWindowScale型インスタンスを生成する
        /// </summary>
        /// <param name="mainController">メイン画面のコントローラのインスタンス</param>
        /// <param name="parentMenuItem">親メニュー項目</param>
        /// <returns>生成したインスタンス</returns>
        public static DAPContextMenuSecondWindowScale Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            // The constructor is private, so this is the only way to build the menu. When it
            // returns, the items are already initialized and added to parentMenuItem.Items, so
            // callers must not add them again. Calling Create twice on the same strip adds a
            // second set of items.
            return new DAPContextMenuSecondWindowScale(mainController, parentMenuItem);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// メニュー項目[縮小率]のクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void menuItemScale_Click(object sender, EventArgs e)
        {

            // Picks the ratio by comparing sender by reference with each item in turn. For
            // example, a click on menuItem50 stops at the fourth test and yields Scale50. Any
            // sender that matches none of the first seven items, not only menuItem400, falls
            // through to Scale400.
            float ratio = sender == this.menuItemFit ? JALLETORPreviewRegistryScales.ScaleFit :
                          sender == this.menuItem12_5  ? JALLETORPreviewRegistryScales.Scale12_5:
                          sender == this.menuItem25  ? JALLETORPreviewRegistryScales.Scale25 :
                          sender == this.menuItem50  ? JALLETORPreviewRegistryScales.Scale50 :
                          sender == this.menuItem100 ? JALLETORPreviewRegistryScales.Scale100 :
                          sender == this.menuItem200 ? JALLETORPreviewRegistryScales.Scale200 :
                          sender == this.menuItem300 ? JALLETORPreviewRegistryScales.Scale300 : JALLETORPreviewRegistryScales.Scale400;

            // Only the fixed-size items reset the controller's isPushedSameSizeButtonRightBefore
            // flag; choosing Fit leaves that flag as it was.
            if (sender != this.menuItemFit)
            {
                // This writes shared state on the main controller before the ratio is delivered
                // below, so anything reacting to the ratio already sees the flag cleared.
                this.mainController.isPushedSameSizeButtonRightBefore = false;
            }

            // The two branches are exclusive: with a subscriber attached, no controller request is
            // made, and without one, the checkmarks are not updated here.
            if (this.NotifyChangeImageRatio != null)
            {
                // Subscribers receive the ratio before the checkmarks move, so a handler that
                // reads the items' CheckState still sees the previous item checked.
                this.NotifyChangeImageRatio(ratio);
                // Moves the checkmark to the clicked item through the same public method that
                // outside callers use.
                this.SetPreviewImageScale(ratio);
            }
            else
            {
                // Passes the ratio to the controller's request with the two flags false and true;
                // the checkmarks here change only if SetPreviewImageScale is later called.
                this.mainController.EventChangePreviewImageScale.Request(ratio, false, true);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// メニュー初期化
        /// </summary>
        private void InitContextMenu()
        {
            // メニューの設定
            this.SetMenuItemInfo(this.menuItemFit, "menuItemFit", DAPStrings.Resources.LOCAL0127, null, null, this.menuItemScale_Click);
            // All eight items, Fit included, share menuItemScale_Click with no shortcut keys, so
            // the handler can tell them apart only by reference. A new scale item needs a field, a
            // line here, an entry in CreateToolStripItems, a test in the handler's chain and a
            // line in SetPreviewImageScale.
            this.SetMenuItemInfo(this.menuItem12_5, "menuItem12_5", DAPStrings.Resources.LOCAL0128, null, null, this.menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem25, "menuItem25", DAPStrings.Resources.LOCAL0129, null, null, this.menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem50, "menuItem50", DAPStrings.Resources.LOCAL0130, null, null, this.menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem100, "menuItem100", DAPStrings.Resources.LOCAL0131, null, null, this.menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem200, "menuItem200", DAPStrings.Resources.LOCAL0132, null, null, this.menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem300, "menuItem300", DAPStrings.Resources.LOCAL0133, null, null, this.menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem400, "menuItem400", DAPStrings.Resources.LOCAL0134, null, null, this.menuItemScale_Click);
        }

        /// <summary>
        /// メニュー項目の配列を作成し返す
        /// </summary>
        /// <returns>メニュー項目の配列</returns>
        private ToolStripItem[] CreateToolStripItems()
        {
            // メニューの作成
            return new ToolStripMenuItem[] { this.menuItemFit, this.menuItem12_5, this.menuItem25, this.menuItem50, this.menuItem100, this.menuItem200, this.menuItem300, this.menuItem400 };
        }

        /// <summary>
        /// 倍率の設定
        /// </summary>
        /// <param name="scale">倍率</param>
        public void SetPreviewImageScale(float scale)
        {
            // フィットの表示設定
            this.menuItemFit.CheckState = scale == JALLETORPreviewRegistryScales.ScaleFit ? CheckState.Checked : CheckState.Unchecked;
            // 12.5%の表示設定
            this.menuItem12_5.CheckState = scale == JALLETORPreviewRegistryScales.Scale12_5 ? CheckState.Checked : CheckState.Unchecked;

            // 25%の表示設定
            this.menuItem25.CheckState = scale == JALLETORPreviewRegistryScales.Scale25 ? CheckState.Checked : CheckState.Unchecked;
            // 50%の表示設定
            this.menuItem50.CheckState = scale == JALLETORPreviewRegistryScales.Scale50 ? CheckState.Checked : CheckState.Unchecked;
            // 100%の表示設定
            this.menuItem100.CheckState = scale == JALLETORPreviewRegistryScales.Scale100 ? CheckState.Checked : CheckState.Unchecked;
            // 200%の表示設定
            this.menuItem200.CheckState = scale == JALLETORPreviewRegistryScales.Scale200 ? CheckState.Checked : CheckState.Unchecked;
            // 300%の表示設定
            this.menuItem300.CheckState = scale == JALLETORPreviewRegistryScales.Scale300 ? CheckState.Checked : CheckState.Unchecked;
            // 400%の表示設定
            this.menuItem400.CheckState = scale == JALLETORPreviewRegistryScales.Scale400 ? CheckState.Checked : CheckState.Unchecked;

        }
        #endregion

    }
}
