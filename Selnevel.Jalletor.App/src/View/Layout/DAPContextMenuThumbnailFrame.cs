/*
 * Adds four mutually exclusive thumbnail display items (simple frame, mount frame, detail frame
 * and table view), either to a parent drop-down menu or straight to a context menu strip. Each
 * click raises the matching controller request to switch the thumbnail display. It then raises
 * EventContextMenuThumbnailFrameChecked with that draw type and true. This instance also listens
 * to that same event, so its check marks are set from the notification rather than in the click
 * handlers. That keeps every menu built from this class in step with whatever raises the event.
 * All four items are disabled under the same five conditions.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// サムネイル枠の表示及び指定するコンテキストメニュークラス
    /// </summary>
    public class DAPContextMenuThumbnailFrame : DAPContextMenu
    {
        /// <summary>
        /// 簡易枠の表示メニュー
        /// </summary>
        private ToolStripMenuItem menuItemSimpleFrame = new ToolStripMenuItem();

        /// <summary>
        /// 台紙枠の表示メニュー
        /// </summary>
        private ToolStripMenuItem menuItemMountFrame = new ToolStripMenuItem();

        /// <summary>
        /// 詳細枠の表示メニュー
        /// </summary>
        private ToolStripMenuItem menuItemDetailFrame = new ToolStripMenuItem();

        /// <summary>
        /// リスト表示メニュー
        /// </summary>
        private ToolStripMenuItem menuItemTableView = new ToolStripMenuItem();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">親のメインコントローラー</param>
        /// <param name="parentMenuItem">親のメニュー</param>
        private  DAPContextMenuThumbnailFrame(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            // Subscribing here means the instance is already listening by the time any of its
            // items can be clicked.
            InitContextMenu();
            AddNotifyEventHandler();
            // AddRange places all four items directly at the parent's level, not under a submenu
            // of their own. The strip constructor does the same with the strip's top-level Items.
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }

		private DAPContextMenuThumbnailFrame(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
		{
			InitContextMenu();
			AddNotifyEventHandler();
			parentMenuItem.Items.AddRange(CreateToolStripItems());
		}

		/// <summary>
		/// DAPContextMenuThumbnailFrame クラスのインスタンスを作成します
		/// </summary>
		/// <param name="mainController">親のメインコントローラー</param>
		/// <param name="parentMenuItem">親のメニュー</param>
		public static DAPContextMenuThumbnailFrame Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuThumbnailFrame(mainController, parentMenuItem);
        }

		/// <summary>
		/// DAPContextMenuThumbnailFrame クラスのインスタンスを作成します
		/// </summary>
		/// <param name="mainController">親のメインコントローラー</param>
		/// <param name="parentMenuItem">親のメニュー</param>
		public static DAPContextMenuThumbnailFrame Create(DAPController mainController, ContextMenuStrip parentMenuItem)
		{
			return new DAPContextMenuThumbnailFrame(mainController, parentMenuItem);
		}

		/// <summary>
		/// 簡易枠の表示メニュークリック 
		/// </summary>
		/// <param name="sender">クリックイベント発生クラス</param>
		/// <param name="e">クリックイベントアイテム</param>
		void menuItemSimpleFrame_Click(object sender, EventArgs e)
        {
            // クリック時は枠設定の「表示する」と同じ動作
            mainController.EventClickedSimpleThumbnail.Request();
            // The display request comes first and the check notification second, so the marks
            // change only after the display switch has been requested.
            mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Simple, true);
        }

        /// <summary>
        /// 台紙枠の表示メニュークリック
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemMountFrame_Click(object sender, EventArgs e)
        {
            // クリック時は枠設定の「非表示」と同じ動作
            mainController.EventClickedMountThumbnail.Request();
            // Like the other three handlers, this one always passes true, so a click can only
            // check its own item and uncheck the rest.
            mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Mount, true);
        }

        /// <summary>
        /// 詳細枠の表示メニュークリック
        /// </summary>
        /// <param name="sender">クリックイベント発生クラス</param>
        /// <param name="e">クリックイベントアイテム</param>
        void menuItemDetailFrame_Click(object sender, EventArgs e)
        {
            // クリック時は枠設定の「詳細」と同じ動作
            mainController.EventClickedDetailThumbnail.Request();
            // The Detail type sent here matches the Detail case in the notification switch, so
            // only this item ends up checked.
            mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Detail, true);
        }

		/// <summary>
		/// リストサムネイル表示時のメニュークリック 
		/// </summary>
		/// <param name="sender">クリックイベント発生クラス</param>
		/// <param name="e">クリックイベントアイテム</param>
		void menuItemTableView_Click(object sender, EventArgs e)
		{
            mainController.EventClickedTableThumbnail.Request();
            // Table has no case of its own in the notification switch. It reaches the default
            // branch, which checks the table item.
            mainController.EventContextMenuThumbnailFrameChecked.Request(DAPThumbnailDrawType.Table, true);
        }

		/// <summary>
		/// メニューアイテムを定義します
		/// </summary>
		private void InitContextMenu()
        {
            // Tagの設定
            menuItemSimpleFrame.Tag = this;
            menuItemMountFrame.Tag = this;
            menuItemDetailFrame.Tag = this;
			menuItemTableView.Tag = this;

			// 各メニューアイテム初期化
			SetMenuItemInfo(menuItemSimpleFrame, "menuItemEnableFrame", DAPStrings.Properties.Resources.LOCAL0103, null, string.Empty, menuItemSimpleFrame_Click);
            SetMenuItemInfo(menuItemMountFrame, "menuItemDisableFrame", DAPStrings.Properties.Resources.LOCAL0104, null, string.Empty, menuItemMountFrame_Click);
            SetMenuItemInfo(menuItemDetailFrame, "menuItemInformation", DAPStrings.Properties.Resources.LOCAL0105, null, string.Empty, menuItemDetailFrame_Click);
			SetMenuItemInfo(menuItemTableView, "menuItemTableView", DAPStrings.Properties.Resources.LOCAL1308, null, string.Empty, menuItemTableView_Click);

			// 選択，比較，カテゴリinフォルダツリー，印刷レイアウト，外部アプリ起動では選択不可
			RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | 
									DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.Multi2Layout | 
									DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow, menuItemMountFrame);
            // menuItemMountFrame is registered separately above with the same five conditions in a
            // different order, so all four items are disabled under identical conditions.
            RegisterDisableMenuItem(DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | 
									DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow | 
									DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.Multi2Layout, menuItemSimpleFrame, menuItemDetailFrame, menuItemTableView);
        }

        /// <summary>
        /// メニューアイテムを ToolStripItem 配列として作成します
        /// </summary>
        /// <returns>変換されたToolStripItem配列</returns>
        private ToolStripItem[] CreateToolStripItems()
        {
            // The array order sets the menu order: simple, mount, detail, table.
            ToolStripMenuItem[] tsmi = { menuItemSimpleFrame, menuItemMountFrame, menuItemDetailFrame, menuItemTableView };
            return tsmi;
        }

        /// <summary>
        /// 各Notifyイベントを処理を登録
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // The handler is registered once per instance and not removed in this class, so every
            // instance receives every frame-checked notification.
            mainController.EventContextMenuThumbnailFrameChecked.Notify  += this.NotifyContextMenuThumbnailFrameChecked;
        }

        /// <summary>
        /// サムネイル枠表示をごとのIDとチェック状態でコンテキストメニューのチェックを更新するNotifyに対して呼ばれる処理
        /// </summary>
        /// <param name="drawType">DAPImagepanel表示状態</param>
        /// <param name="check">チェック状態</param>
        private void NotifyContextMenuThumbnailFrameChecked(DAPThumbnailDrawType drawType, bool check)
        {
			// The named draw type gets the given check state and every other item gets the
			// opposite. Example: (Mount, true) checks only the mount item and unchecks the other
			// three, while (Mount, false) unchecks the mount item and checks the other three. Any
			// type other than Simple, Mount or Detail, including Table, falls into the default
			// branch and is applied to the table item.
			switch (drawType)
			{
				case DAPThumbnailDrawType.Simple:
					menuItemSimpleFrame.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
					menuItemMountFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemDetailFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemTableView.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					break;
				case DAPThumbnailDrawType.Mount:
					menuItemSimpleFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemMountFrame.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
					menuItemDetailFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemTableView.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					break;
				case DAPThumbnailDrawType.Detail:
					menuItemSimpleFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemMountFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemDetailFrame.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
					menuItemTableView.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					break;
				default:
					menuItemSimpleFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemMountFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemDetailFrame.CheckState = !check ? CheckState.Checked : CheckState.Unchecked;
					menuItemTableView.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
					break;
			}
		}
    }
}
