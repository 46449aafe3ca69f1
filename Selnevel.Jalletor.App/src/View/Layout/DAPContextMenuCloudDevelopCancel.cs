/*
 * Wraps one menu item that cancels cloud development for the currently selected thumbnails. On
 * click it asks the controller for the selected DSFImage array and collects each image's full
 * name. It then sends the names as a string array to EventCloudDevelopCancel. Like the develop
 * item, it can be attached under a drop-down item or inside a ContextMenuStrip, and it is
 * registered under the same cloud-disabled and not-logged-in conditions.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [クラウド現像キャンセル]コンテキストメニュー
    /// </summary>
    public class DAPContextMenuCloudDevelopCancel : DAPContextMenu
    {
        private readonly ToolStripMenuItem menuItemCloudDevelopCancel = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuCloudDevelopCancel(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemCloudDevelopCancel);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuCloudDevelopCancel(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.Items.Add(this.menuItemCloudDevelopCancel);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuCloudDevelopCancelクラスのインスタンス</returns>
        public static DAPContextMenuCloudDevelopCancel Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuCloudDevelopCancel(mainController, parentMenuItem);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuCloudDevelopCancelクラスのインスタンス</returns>
        public static DAPContextMenuCloudDevelopCancel Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuCloudDevelopCancel(mainController, parentMenuItem);
        }

        /// <summary>
        /// メニュークリック時の処理です。
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // The selection is fetched at click time, not at menu construction, so it reflects
            // whatever is selected when the user clicks.
            DSFImage[] thumbnailList = this.mainController.EventGetSelectedThumbnailList.Request();
            // A null result sends no cancel request. An empty array is not caught here and leads
            // to a request with zero names.
            if (thumbnailList == null)
            {
                return;
            }

            List<string> filename = new List<string>();
            // Images whose GetFullName returns null are skipped, so the array sent can be shorter
            // than the selection. For example, three selected images with one null name send two
            // names, in the same order as thumbnailList.
            foreach (DSFImage dsfImage in thumbnailList)
            {
                string dsfFullName = dsfImage.GetFullName();
                if (dsfFullName != null)
                {
                    filename.Add(dsfFullName);
                }
            }

            // The collected names are copied into a new array for the request.
            this.mainController.EventCloudDevelopCancel.Request(filename.ToArray());
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            this.menuItemCloudDevelopCancel.Tag = this;
            // No shortcut text is passed, unlike the develop item.
            this.SetMenuItemInfo(this.menuItemCloudDevelopCancel, "menuItemCloudDevelopCancel", DAPStrings.Properties.Resources.LOCAL0003, null, null, this.menuItem_Click);

            // Registered under the same combined conditions as the develop item.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.IsCloudDisabled | DAPTargetDisableConditions.IsCloudNotLoggedIn,
                this.menuItemCloudDevelopCancel);
        }
    }
}
