/*
 * Adds one menu item to a caller-supplied context menu strip that opens a new DAPSecondWindow for
 * the image the controller currently focuses. The caller must assign MousePointInImage and
 * WindowLocation before the click, because the handler reads them only then. A click does nothing
 * when there is no focused thumbnail or when DAPLayoutManager's second-window list has already
 * reached JALLETORConst.SecoundWindowMaxCount. After opening a window it may raise a focus-change
 * request and always reports the list count through the controller. Instances are built only
 * through Create.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.SecondWindow;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューの設定
    /// </summary>
    public class DAPContextMenuOpenSecondWindow : DAPContextMenu
    {
        // マウスのポインタ座標
        public Point MousePointInImage { get; set; }

        // 窓の座標
        public Point WindowLocation { get; set; }

        // フォーカス画像をビューアで開く
        private ToolStripMenuItem menuItemOpenSecondWindow = new ToolStripMenuItem();

        // Open image in 2nd window を実行したのがサムネイルのメニューかどうか
        private bool isThumbnailMenuItem;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="parentMenuItem"></param>
        /// <param name="isThumbnailMenuItem"></param>
        private DAPContextMenuOpenSecondWindow(DAPController mainController, ContextMenuStrip parentMenuItem, bool isThumbnailMenuItem) :
            base(mainController)
        {
            // Kept for the click handler, where it separates use from a thumbnail menu from use
            // from a preview menu.
            this.isThumbnailMenuItem = isThumbnailMenuItem;
            InitContextMenu();
            // The item is added only after InitContextMenu has set its text and handler.
            parentMenuItem.Items.Add(menuItemOpenSecondWindow);
        }

        /// <summary>
        /// OpenSecondWindow
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <param name="isThumbnailMenuItem"></param>
        /// <returns></returns>
        public static DAPContextMenuOpenSecondWindow Create(DAPController mainController, ContextMenuStrip parentMenuItem, bool isThumbnailMenuItem)
        {
            return new DAPContextMenuOpenSecondWindow(mainController, parentMenuItem, isThumbnailMenuItem);
        }

        #region イベント ハンドラ
        /// <summary>
        /// ビューアを開くメニューの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemOpenSecondWindow_Click(object sender, EventArgs e)
        {
            // The focused image is read at click time, not at construction, so it follows whatever
            // is focused when the menu is used.
            DSFImage image = mainController.FocusThumbnail;
            // Count is compared with >=, so a list already at the limit blocks another window; a
            // null focus also exits before anything is created.
            if (image == null || DAPLayoutManager.Instance.SecondWindowList.Count >= JALLETORConst.SecoundWindowMaxCount)
            {
                return;
            }
            // The window gets the image by name together with the two positions that were set on
            // this object before the click.
            DAPSecondWindow secondWindow = new DAPSecondWindow(mainController, image.Name, MousePointInImage, WindowLocation);
            secondWindow.Show();

            // The request with false is raised only when the item came from a preview menu and the
            // layout is a single preview.
            if (!isThumbnailMenuItem && DAPLayoutManager.Instance.IsSinglePreviewLayout)
            {
                //プレビューのメニューでプレビューのレイアウトの場合は背面ビューアを反転させる
                this.mainController.EventContextMenuFocusChangedInSecondWindow.Request(false);
            }

            // The count is read after Show, and the request reports the list size as it stands at
            // that point.
            this.mainController.EventUpdateSecoundWindowCount.Request(DAPLayoutManager.Instance.SecondWindowList.Count);
        }
        #endregion

        // ------ 以下、private メソッド

        private void InitContextMenu()
        {
            this.SetMenuItemInfo(this.menuItemOpenSecondWindow,
                                "menuItemOpenSecondWindow", Resources.LOCAL0191, null,
                                string.Empty, menuItemOpenSecondWindow_Click);

            // The two condition flags are combined with OR and registered for this one item.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.SecondWindowMaxCount | DAPTargetDisableConditions.NoThumbnailFocus, this.menuItemOpenSecondWindow);
        }
    }
}
