/*
 * Adds one menu item that asks the controller, through EventReleaseSelectPreview, to release the
 * select preview for the currently focused thumbnail ID. Its registration, combining
 * NoThumbnailFocus and NoSelectPreview, goes through RegisterCurrentDisableMenuItem, whereas the
 * sibling menus in this folder use RegisterDisableMenuItem. Instances are built only through
 * Create.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューの設定
    /// </summary>
    public class DAPContextMenuPreviewSelectOut : DAPContextMenu
    {
        // 選択プレビューの固定解除
        private ToolStripMenuItem menuItemPreviewSelectOut = new ToolStripMenuItem();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuPreviewSelectOut(DAPController mainController, ContextMenuStrip parentMenuItem) :
            base(mainController)
        {
            // The item is configured before it is added to the strip's Items.
            InitContextMenu();
            parentMenuItem.Items.Add(menuItemPreviewSelectOut);
        }

        /// <summary>
        /// PreviewSelectOut
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <returns></returns>
        public static DAPContextMenuPreviewSelectOut Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuPreviewSelectOut(mainController, parentMenuItem);
        }

        #region ___ イベント ハンドラ

        /// <summary>
        /// プレビュー領域を選択プレビューから戻す
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント引数</param>
        private void menuItemPreviewSelectOut_Click(object sender, EventArgs e)
        {
            // FocusThumbnailID is read at click time, so the request names whichever thumbnail has
            // focus at that moment.
            mainController.EventReleaseSelectPreview.Request(mainController.FocusThumbnailID);
        }
        #endregion

        // ------ 以下、private メソッド

        private void InitContextMenu()
        {
            SetMenuItemInfo(menuItemPreviewSelectOut,
                                "menuItemPreviewSelectOut", Resources.LOCAL0192, null,
                                string.Empty, menuItemPreviewSelectOut_Click);

            // The two condition flags are combined with OR and passed to
            // RegisterCurrentDisableMenuItem.
            RegisterCurrentDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.NoSelectPreview, this.menuItemPreviewSelectOut);
        }
    }
}
