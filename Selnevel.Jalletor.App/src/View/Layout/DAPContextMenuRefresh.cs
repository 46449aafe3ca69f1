/*
 * Adds an F5 refresh item, either to a parent drop-down menu or straight to a context menu strip;
 * a click runs a chain of refresh requests on the main controller. First it reapplies the filter
 * when filtering is on. Then it requests a general context-menu refresh and refreshes either the
 * folder tree or the bookmark tree, depending on which tab is selected. Finally it asks DPPMWare
 * to refresh without refreshing the banner grid.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// 画像・ツリー一覧再取得を指定するコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuRefresh : DAPContextMenu
    {
        /// <summary>
        /// 画像・ツリー一覧再取得のメニュー
        /// </summary>
        private ToolStripMenuItem menuItemRefresh = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private DAPContextMenuRefresh(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            InitContextMenu();
            parentMenuItem.DropDownItems.Add(menuItemRefresh);
        }

		/// <summary>
		/// Unlike the drop-down path, this constructor adds the item to the strip's top-level
		/// Items.
		/// </summary>
		private DAPContextMenuRefresh(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
		{
			InitContextMenu();
			parentMenuItem.Items.Add(menuItemRefresh);
		}

		/// <summary>
		/// DAPContextMenuRefresh クラスのインスタンスを作成します
		/// </summary>
		/// <param name="mainController">親のメインコントローラー</param>
		/// <param name="parentMenuItem">親のメニュー</param>
		public static DAPContextMenuRefresh Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuRefresh(mainController, parentMenuItem);
        }

		/// <summary>
		/// DAPContextMenuRefresh クラスのインスタンスを作成します
		/// </summary>
		/// <param name="mainController">親のメインコントローラー</param>
		/// <param name="parentMenuItem">親のメニュー</param>
		public static DAPContextMenuRefresh Create(DAPController mainController, ContextMenuStrip parentMenuItem)
		{
			return new DAPContextMenuRefresh(mainController, parentMenuItem);
		}

		/// <summary>
		/// 画像・ツリー一覧再取得のメニュークリック 
		/// </summary>
		/// <param name="sender">クリックイベント発生クラス</param>
		/// <param name="e">クリックイベントアイテム</param>
		void menuItemRefresh_Click(object sender, EventArgs e)
        {
            // フィルタ設定が有効時に実行中は無視する
            if (mainController.EventGetFilterInfo.Request().Enable)
            {
                // isUpdating is set only around the filter-changed request and cleared right after
                // it, so code that checks the flag sees true only while the filter is being
                // reapplied.
                mainController.isUpdating = true;
                mainController.EventFilterChanged.Request(true, true);
                mainController.isUpdating = false;
            }

            mainController.EventContextMenuRefresh.Request();

            // Only one tree is refreshed per click: the folder tree when the folder view tab is
            // selected, otherwise the bookmark tree.
            if (mainController.EventFolderViewIsSlectedTab.Request())
            {
                mainController.EventRefreshFolderTree.Request();
            }
            else
            {
                mainController.EventRefreshBookmarkTree.Request();
            }
			// DPPMWareの更新処理
			mainController.EventRefreshMWare.Request(JalletorRefreshMode.NOT_REFRESH_BANNER_GRID);
		}

        /// <summary>
        /// メニューアイテムを定義します
        /// </summary>
        private void InitContextMenu()
        {
            // Tagの設定
            menuItemRefresh.Tag = this;

            // 各メニューアイテム初期化
            SetMenuItemInfo(menuItemRefresh, "menuItemRefresh", DAPStrings.Properties.Resources.LOCAL0081, Keys.F5, null, menuItemRefresh_Click);
        }
    }
}
