/*
 * Adds two check items, for syncing preview position and for syncing preview ratio, to a parent's
 * drop-down. Their check marks mirror the controller. At setup they are read from
 * PreviewSyncPosition and PreviewSyncRatio, and afterwards they are updated by handlers subscribed
 * to the Notify events of EventPreviewSyncPosition and EventPreviewSyncRatio. A click does not
 * change the item itself; it requests the opposite of the current check state. The item then
 * changes only when the controller raises Notify.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューの設定
    /// </summary>
    public class DAPContextMenuPreviewSync : DAPContextMenu
    {
        // プレビューリンク メニュー
        private ToolStripMenuItem menuItemPosition = new ToolStripMenuItem();

        // リンク表示メニュー
        private ToolStripMenuItem menuItemRatio = new ToolStripMenuItem();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuPreviewSync(DAPController mainController, ToolStripDropDownItem parentMenuItem) :
            base(mainController)
        {
            // The order is: set the initial check state, then subscribe to Notify, then add the
            // items to the parent.
            this.InitContextMenu();
            this.AddNotifyEventHandler();
            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
        }

        /// <summary>
        /// PreviewSync
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <returns></returns>
        public static DAPContextMenuPreviewSync Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPreviewSync(mainController, parentMenuItem);
        }

        #region ___ イベント ハンドラ
        /// <summary>
        /// プレビュー同調の位置メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemPosition_Click(object sender, EventArgs e)
        {
            // The new value is the inverse of the current check mark, and Checked is deliberately
            // left unchanged here. For example, a checked item requests false and stays checked
            // until Notify reports false.
            bool isChecked = !this.menuItemPosition.Checked;
            this.mainController.EventPreviewSyncPosition.Request(isChecked);
        }

        /// <summary>
        /// プレビュー同調の比率メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemRatio_Click(object sender, EventArgs e)
        {
            // The same pattern as the position item: request the inverse and wait for Notify to
            // update the check mark.
            bool isChecked = !this.menuItemRatio.Checked;
            this.mainController.EventPreviewSyncRatio.Request(isChecked);
        }
        #endregion

        // ------ 以下、private メソッド

        private void InitContextMenu()
        {
            this.menuItemPosition.Tag = this;
            this.menuItemRatio.Tag = this;

            this.SetMenuItemInfo(this.menuItemPosition,
                                "menuItemPosition", Resources.LOCAL0138, null,
                                null, menuItemPosition_Click);
            this.SetMenuItemInfo(this.menuItemRatio,
                                "menuItemRatio", Resources.LOCAL0139, null,
                                null, menuItemRatio_Click);

            // 位置連動とズーム連動の設定からメニューの状態を更新
            this.NotifyContextMenuSyncPositionChanged(this.mainController.PreviewSyncPosition);
            // The notify handlers are called directly here, so the setup and later updates share
            // one code path.
            this.NotifyContextMenuSyncRatioChanged(this.mainController.PreviewSyncRatio);
        }

        private ToolStripItem[] CreateToolStripItems()
        {
            ToolStripItem[] menuItems =
            {
                this.menuItemPosition, this.menuItemRatio,
            };
            return menuItems;
        }

        private void AddNotifyEventHandler()
        {
            // The handlers subscribed here are the same ones that InitContextMenu called, so
            // Checked tracks every later notification.
            this.mainController.EventPreviewSyncPosition.Notify += this.NotifyContextMenuSyncPositionChanged;
            this.mainController.EventPreviewSyncRatio.Notify += this.NotifyContextMenuSyncRatioChanged;
        }

        private void NotifyContextMenuSyncPositionChanged(bool syncPosition)
        {
            // Only the check mark is set; no request is raised, so this does not feed back into
            // the controller.
            this.menuItemPosition.Checked = syncPosition;
        }

        private void NotifyContextMenuSyncRatioChanged(bool syncRatio)
        {
            this.menuItemRatio.Checked = syncRatio;
        }
    }
}
