/*
 * Adds one item under a parent drop-down that asks the controller to install the cloud feature
 * through EventCloudInstall. Its disable registration uses IsCloudEnabled, the opposite of the
 * uninstall item's IsCloudDisabled. This ties install and uninstall to complementary cloud states.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [クラウド現像]＞[インストール]コンテキストメニュー
    /// </summary>
    public class DAPContextMenuCloudInstall : DAPContextMenu
    {
        private readonly ToolStripMenuItem menuItemCloudInstall = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuCloudInstall(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemCloudInstall);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuCloudInstallクラスのインスタンス</returns>
        public static DAPContextMenuCloudInstall Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuCloudInstall(mainController, parentMenuItem);
        }

        /// <summary>
        /// メニュークリック時の処理です。
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // The request takes no arguments. The controller handles everything the install
            // involves.
            this.mainController.EventCloudInstall.Request();
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            // The Tag refers back to this wrapper.
            this.menuItemCloudInstall.Tag = this;
            this.SetMenuItemInfo(this.menuItemCloudInstall, "menuItemCloudInstall", DAPStrings.Properties.Resources.LOCAL1607, null, null, this.menuItem_Click);

            // This is the only cloud item here registered against IsCloudEnabled rather than a
            // disabled or logged-out condition.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.IsCloudEnabled,
                this.menuItemCloudInstall);
        }
    }
}
