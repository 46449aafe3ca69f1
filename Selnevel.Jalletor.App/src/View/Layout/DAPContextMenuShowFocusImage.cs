/*
 * Adds one checkable menu item to a context menu strip. Its initial check state is the
 * defaultPreviewFocusOut value passed to Create. A click flips the check mark and sends the new
 * state through the controller's EventContextMenuFocusChangedInSecondWindow. The check mark
 * changes only at construction and on its own click. When DAPContextMenuOpenSecondWindow sends
 * false on the same event, that request does not pass through this item.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューの設定
    /// </summary>
    public class DAPContextMenuShowFocusImage : DAPContextMenu
    {
        // フォーカス画像を表示するメニュー
        private ToolStripMenuItem menuItemShowFocusImage = new ToolStripMenuItem();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="parentMenuItem"></param>
        /// <param name="defaultPreviewFocusOut"></param>
        private DAPContextMenuShowFocusImage(DAPController mainController, ContextMenuStrip parentMenuItem, bool defaultPreviewFocusOut) :
            base(mainController)
        {
            // The default state goes into InitContextMenu before the item is added to the strip.
            InitContextMenu(defaultPreviewFocusOut);
            parentMenuItem.Items.Add(menuItemShowFocusImage);
        }

        /// <summary>
        /// ShowFocusImage
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <returns></returns>
        public static DAPContextMenuShowFocusImage Create(DAPController mainController, ContextMenuStrip parentMenuItem, bool defaultPreviewFocusOut)
        {
            return new DAPContextMenuShowFocusImage(mainController, parentMenuItem, defaultPreviewFocusOut);
        }

        #region イベント ハンドラ
        /// <summary>
        /// フォーカス画像をビューアで開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemShowFocusImage_Click(object sender, EventArgs e)
        {
            // The item is toggled first, so the request carries the new state. For example,
            // unchecked becomes checked and then sends true.
            this.menuItemShowFocusImage.Checked = !this.menuItemShowFocusImage.Checked;
            this.mainController.EventContextMenuFocusChangedInSecondWindow.Request(this.menuItemShowFocusImage.Checked);
        }

        #endregion

        // ------ 以下、private メソッド

        private void InitContextMenu(bool defaultPreviewFocusOut)
        {
            // The initial check mark comes directly from the constructor argument, not from any
            // controller state.
            this.menuItemShowFocusImage.Checked = defaultPreviewFocusOut;
            this.SetMenuItemInfo(this.menuItemShowFocusImage,
                                "menuItemShowFocusImage", Resources.LOCAL0206, null,
                                string.Empty, menuItemShowFocusImage_Click);
        }
    }
}
