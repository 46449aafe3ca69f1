/*
 * Adds a full-screen toggle item, either to a parent drop-down menu or straight to a context menu
 * strip; a click asks the layout manager to switch full-screen mode. The item subscribes to the
 * controller's full-screen-changed notification and swaps its caption between the LOCAL0080 and
 * LOCAL1038 texts. This way the label follows the current mode whatever caused the change. When
 * built for a single preview, the item starts disabled.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// 全画面表示指定するコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuFullScreen : DAPContextMenu
    {
        /// <summary>
        /// シングルプレビューかどうか
        /// </summary>
        private bool isSinglePreview;
        /// <summary>
        /// 全画面表示メニュー
        /// </summary>
        private ToolStripMenuItem menuItemFullScreen = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private DAPContextMenuFullScreen(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isSinglePreview) : base(mainController)
        {
            this.isSinglePreview = isSinglePreview;
            InitContextMenu();
            AddNotifyEventHandler();
            parentMenuItem.DropDownItems.Add(menuItemFullScreen);
        }

		/// <summary>
		/// For a context menu strip, isSinglePreview is never assigned and keeps its default of
		/// false, so here the item is always left enabled.
		/// </summary>
		private DAPContextMenuFullScreen(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
		{
			InitContextMenu();
			AddNotifyEventHandler();
			parentMenuItem.Items.Add(menuItemFullScreen);
		}

		/// <summary>
		/// DAPContextMenuFullScreen クラスのインスタンスを作成します
		/// </summary>
		/// <param name="mainController">親のメインコントローラー</param>
		/// <param name="parentMenuItem">親のメニュー</param>
		public static DAPContextMenuFullScreen Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isSinglePreview)
        {
            return new DAPContextMenuFullScreen(mainController, parentMenuItem, isSinglePreview);
        }

		/// <summary>
		/// DAPContextMenuFullScreen クラスのインスタンスを作成します
		/// </summary>
		/// <param name="mainController">親のメインコントローラー</param>
		/// <param name="parentMenuItem">親のメニュー</param>
		public static DAPContextMenuFullScreen Create(DAPController mainController, ContextMenuStrip parentMenuItem)
		{
			return new DAPContextMenuFullScreen(mainController, parentMenuItem);
		}

		/// <summary>
		/// 全画面表示メニュークリック
		/// </summary>
		/// <param name="sender">クリックイベント発生クラス</param>
		/// <param name="e">クリックイベントアイテム</param>
		void menuItemFullScreen_Click(object sender, EventArgs e)
        {
            DAPLayoutManager.Instance.ChangeFullScreen();
        }

        /// <summary>
        /// メニューアイテムを定義します
        /// </summary>
        private void InitContextMenu()
        {
            // Tagの設定
            menuItemFullScreen.Tag = this;

            // 各メニューアイテム初期化
            SetMenuItemInfo(menuItemFullScreen, "menuItemFullScreen", DAPStrings.Properties.Resources.LOCAL0080, Keys.LButton | Keys.MButton | Keys.Back | Keys.Alt, null, menuItemFullScreen_Click);
            // The flag is read here, which is why the drop-down constructor assigns it before
            // calling InitContextMenu. The shortcut passed above combines LButton, MButton and
            // Back (1 | 4 | 8 = 13, the value of Keys.Enter) with Alt, which gives Alt+Enter.
            if(isSinglePreview)
            {
                //シングルプレビューは全画面表示メニューを選択不可にする
                menuItemFullScreen.Enabled = false;
            }
        }

        /// <summary>
        /// 各Notifyイベントを処理を登録
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // The subscription is not removed anywhere in this class, so this instance keeps
            // receiving full-screen notifications for as long as the controller holds the handler.
            mainController.EventFullScreenChanged.Notify += NotifyFullScreenChanged;
        }

        /// <summary>
        /// 全画面表示を変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="isFullScreen">全画面表示か</param>
        private void NotifyFullScreenChanged(bool isFullScreen)
        {
            // true shows the LOCAL1038 caption. false restores LOCAL0080, the caption the item
            // gets at initialization.
            menuItemFullScreen.Text = isFullScreen ? DAPStrings.Properties.Resources.LOCAL1038 : DAPStrings.Properties.Resources.LOCAL0080;
        }
    }
}
