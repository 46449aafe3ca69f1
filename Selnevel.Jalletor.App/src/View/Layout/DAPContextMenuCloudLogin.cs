/*
 * Provides one menu item that toggles cloud login. On click it asks EventCloudIsLoggedIn for the
 * state, then requests logoff if logged in and login otherwise. The item's text follows the same
 * query: it is set once during initialization and again each time the controller raises
 * NotifyCloudIsLoggedInUpdated. That update goes through BeginInvokeIfRequired on the main window,
 * so the text change runs on the main window's UI thread even when the notification is raised
 * elsewhere.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// [クラウド現像]＞[ログイン/ログオフ]コンテキストメニュー
    /// </summary>
    public class DAPContextMenuCloudLogin : DAPContextMenu
    {
        private readonly ToolStripMenuItem menuItemCloudLogin = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        private DAPContextMenuCloudLogin(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemCloudLogin);
        }

        /// <summary>
        /// 自身のインスタンスを生成し返します。
        /// </summary>
        /// <param name="mainController">アプリケーションコントローラ</param>
        /// <param name="parentMenuItem">親にあたるメニューアイテム</param>
        /// <returns>DAPContextMenuCloudLoginクラスのインスタンス</returns>
        public static DAPContextMenuCloudLogin Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
        {
            return new DAPContextMenuCloudLogin(mainController, parentMenuItem);
        }

        /// <summary>
        /// メニュークリック時の処理です。
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            // The state is queried fresh at click time instead of being read from the label, so
            // the right action runs even if the text lags behind.
            if (this.mainController.EventCloudIsLoggedIn.Request())
            {
                this.mainController.EventCloudLogoff.Request();
            }
            else
            {
                this.mainController.EventCloudLogin.Request();
            }
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        private void InitContextMenu()
        {
            this.menuItemCloudLogin.Tag = this;
            // The text is passed empty because SetMenuText on the next line fills it in from the
            // current login state.
            this.SetMenuItemInfo(this.menuItemCloudLogin, "menuItemCloudLogin", string.Empty, null, null, this.menuItem_Click);
            this.SetMenuText();
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.IsCloudDisabled,
                this.menuItemCloudLogin);

            // Each login-state change re-runs SetMenuText. When an invoke is needed, BeginInvoke
            // queues the update, so the text may change after this handler has returned.
            this.mainController.NotifyCloudIsLoggedInUpdated += () =>
            {
                JALLETORUtility.BeginInvokeIfRequired(DAPMainWindow.Instance, new Action(() =>
                {
                    this.SetMenuText();
                }));
            };
        }

        /// <summary>
        /// メニューテキストを設定する
        /// </summary>
        private void SetMenuText()
        {
            bool isLoggedIn = this.mainController.EventCloudIsLoggedIn.Request();
            // For example, after a login the query returns true and the item shows LOCAL1605.
            // After a logoff it returns false and the item shows LOCAL1603.
            this.menuItemCloudLogin.Text = isLoggedIn ? Resources.LOCAL1605 : Resources.LOCAL1603;
        }
    }
}
