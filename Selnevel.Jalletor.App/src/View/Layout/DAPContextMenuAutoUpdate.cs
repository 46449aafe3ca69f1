/*
 * Adds one "check updates" entry under a menu item supplied by the caller, and forwards its clicks
 * to the controller. The constructor is private, so instances come only from Create. The
 * constructor sets up the entry before attaching it to the parent's drop-down list.
 */
using Selnevel.Jalletor.App.Controller;
using DAPStrings.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
	/// <summary>
	/// [Description] コンテキスト メニュー　自動アップデート
	/// [Super class] Jalletor.App.View.Layout.DAPContextMenu
	/// [Sub Class] -
	/// </summary>
	public class DAPContextMenuAutoUpdate : DAPContextMenu
	{
		#region フィールド public・private・protected

		/// <summary>
		/// This is the only item the class attaches. It is created together with the instance.
		/// </summary>
		private ToolStripMenuItem menuItemCheckUpdates = new ToolStripMenuItem();

		#endregion

		#region メソッド public・private・protected -

		/// <summary>
		/// DAPContextMenuAutoUpdate クラスの新しいインスタンスを初期化する。
		/// </summary>
		private DAPContextMenuAutoUpdate(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
		{
			// The entry is configured before it is added, so it already has its label and handler
			// when it appears in the parent.
			this.InitContextMenu();

			parentMenuItem.DropDownItems.Add(this.menuItemCheckUpdates);
		}

		/// <summary>
		/// インスタンス作成
		/// </summary>
		public static DAPContextMenuAutoUpdate Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
		{
			return new DAPContextMenuAutoUpdate(mainController, parentMenuItem);
		}

		#endregion

		#region メソッド private -

		private void menuItemCheckUpdates_Click(object sender, EventArgs e)
		{
			// The click does no work here. The controller's check-updates event passes the request
			// on to whichever handler it has.
			this.mainController.EventContextMenuCheckUpdates.Request();
		}

		private void menuItemDownloadUpdates_Click(object sender, EventArgs e)
		{
			this.mainController.EventContextMenuDownloadUpdates.Request();
		}

		private void InitContextMenu()
		{
			// Tag points back to this instance, so code that holds only the menu item can reach
			// the object that built it.
			this.menuItemCheckUpdates.Tag = this;
			// The label is a localized resource string, and the last argument wires up the click
			// handler.
			this.SetMenuItemInfo(this.menuItemCheckUpdates, "menuItemCheckUpdates", Resources.LOCAL1371, null, null, this.menuItemCheckUpdates_Click);
		}

		#endregion
	}
}
