/*
 * Adds a single menu item to a parent drop-down that asks the main controller to show the toolbar
 * customization dialog. The item is disabled in quick check mode. Creation goes through Create,
 * which initializes the item and then appends it to the parent's DropDownItems.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
	/// <summary>
	/// コンテキストメニュー - ツールバーのカスタマイズ設定
	/// </summary>
	public class DAPContextMenuToolBarCustomize : DAPContextMenu
	{
		#region メンバー変数

		/// <summary>
		/// ツールバーのカスタマイズ設定
		/// </summary>
		private ToolStripMenuItem menuItemToolBarCustomize = new ToolStripMenuItem();

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラ</param>
		/// <param name="parentMenuItem"></param>
		private DAPContextMenuToolBarCustomize(DAPController mainController, ToolStripDropDownItem parentMenuItem)
			: base(mainController)
		{
			// メニュー情報の初期化
			InitContextMenu();
			
			// 親コントロールへ追加
			parentMenuItem.DropDownItems.Add(this.menuItemToolBarCustomize);
		}

		#endregion

		#region Public

		/// <summary>
		/// コンテキストメニューの生成
		/// </summary>
		public static DAPContextMenuToolBarCustomize Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
		{
			// The constructor is private, so this factory is the only entry point. The item is
			// attached to the parent before the instance is returned.
			return new DAPContextMenuToolBarCustomize(mainController, parentMenuItem);
		}

		#endregion

		#region イベント

		/// <summary>
		/// ツールバーのカスタマイズ設定押下
		/// </summary>
		private void menuItemToolBarCustomize_Click(object sender, EventArgs e)
		{
			// The click carries no arguments; the controller's request alone decides how the
			// toolbar settings dialog is shown.
			this.mainController.EventShowToolBarSettingDlg.Request();
		}

		#endregion

		#region メニュー初期化

		/// <summary>
		/// メニューの初期化
		/// </summary>
		private void InitContextMenu()
		{
			// コントロールにこのインスタンスを保持させる
			menuItemToolBarCustomize.Tag = this;

			// "ツールバーのカスタマイズ..."メニュー
            this.SetMenuItemInfo(this.menuItemToolBarCustomize, "menuItemToolBarCustomize", DAPStrings.Properties.Resources.LOCAL0179_E, null, string.Empty, this.menuItemToolBarCustomize_Click);

			// メニューの有効/無効設定を登録
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.QuickCheckMode, new ToolStripMenuItem[] {
				this.menuItemToolBarCustomize,
			});
		}

		#endregion
	}
}
