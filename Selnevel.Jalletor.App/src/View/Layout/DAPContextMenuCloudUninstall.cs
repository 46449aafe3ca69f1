/*
 * Adds one item under a parent drop-down that sends EventCloudUninstall to the controller when
 * clicked. It is registered against IsCloudDisabled, the same condition the login item uses and
 * the opposite of the install item's IsCloudEnabled.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [クラウド現像]＞[アンインストール]コンテキストメニュー
    /// </summary>
    public class DAPContextMenuCloudUninstall : DAPContextMenu
    {
        private readonly ToolStripMenuItem menuItemCloudUninstall = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuCloudUninstall(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemCloudUninstall);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuCloudUninstallクラスのインスタンス</returns>
        public static DAPContextMenuCloudUninstall Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuCloudUninstall(mainController, parentMenuItem);
        }

        /// <summary>
        /// メニュークリック時の処理です。
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // The request takes no arguments, and the click handler does not check login state.
            this.mainController.EventCloudUninstall.Request();
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // The Tag refers back to this wrapper.
            this.menuItemCloudUninstall.Tag = this;
            this.SetMenuItemInfo(this.menuItemCloudUninstall, "menuItemCloudUninstall", DAPStrings.Properties.Resources.LOCAL1609, null, null, this.menuItem_Click);

            // Only IsCloudDisabled is registered, not IsCloudNotLoggedIn, so the login state plays
            // no part in this item's registration.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.IsCloudDisabled,
                this.menuItemCloudUninstall);
        }
    }
}
