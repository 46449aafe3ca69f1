/*
 * Wraps one menu item that asks the controller to cloud-develop the selected images. Two
 * constructor and Create pairs let the same item be placed either under a ToolStripMenuItem's
 * drop-down or directly in a ContextMenuStrip. Both pairs call InitContextMenu before the item is
 * attached. InitContextMenu sets the text, the shortcut text and the click handler, and registers
 * the item with the base class under cloud-related disable conditions.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [クラウド現像]コンテキストメニュー
    /// </summary>
    public class DAPContextMenuCloudDevelop : DAPContextMenu
    {
        private readonly ToolStripMenuItem menuItemCloudDevelop = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuCloudDevelop(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemCloudDevelop);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuCloudDevelop(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            // Same setup as the other constructor. Only the target collection differs: Items of a
            // ContextMenuStrip instead of DropDownItems.
            this.InitContextMenu();

            parentMenuItem.Items.Add(this.menuItemCloudDevelop);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuCloudDevelopクラスのインスタンス</returns>
        public static DAPContextMenuCloudDevelop Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuCloudDevelop(mainController, parentMenuItem);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuCloudDevelopクラスのインスタンス</returns>
        public static DAPContextMenuCloudDevelop Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuCloudDevelop(mainController, parentMenuItem);
        }

        /// <summary>
        /// メニュークリック時の処理です。
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // No image list is passed, unlike the cancel item, which gathers file names itself.
            // The controller works out the selection for this request.
            this.mainController.EventCloudDevelopSelectedImages.Request();
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // The Tag refers back to this wrapper, as in the other menu classes.
            this.menuItemCloudDevelop.Tag = this;
            // The shortcut string for the CloudDevelop action is read from ShortcutManager once,
            // here at construction. This class never fetches it again if the shortcut assignment
            // changes later.
            this.SetMenuItemInfo(this.menuItemCloudDevelop, "menuItemCloudDevelop", DAPStrings.Properties.Resources.LOCAL1601,
                null, this.mainController.ShortcutManager.GetShortcutString(DAPShortcutActions.CloudDevelop), this.menuItem_Click);

            // The two flags are OR-ed into one DAPTargetDisableConditions value. One registration
            // therefore covers both the cloud-disabled and the not-logged-in states for this item.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.IsCloudDisabled | DAPTargetDisableConditions.IsCloudNotLoggedIn,
                this.menuItemCloudDevelop);
        }
    }
}
