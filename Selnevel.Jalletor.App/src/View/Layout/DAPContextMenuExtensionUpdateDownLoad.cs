/*
 * Builds a two-level menu under a menu item supplied by the caller. The top entry is a submenu
 * with one child, and clicking that child asks the controller to download the extension tool.
 * Instances come only from Create. InitContextMenu must build both items before the constructor
 * attaches the submenu entry to the parent. Clicks are not handled locally: each one only sends a
 * request through a controller event.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
	/// <summary>
	/// [Description] コンテキストメニュー　拡張機能アップデートダウンロード
	/// [Super class] Jalletor.App.View.Layout.DAPContextMenu
	/// [Sub Class] -
	/// </summary>
	public class DAPContextMenuExtensionUpdateDownLoad : DAPContextMenu
	{
		#region フィールド public・private・protected

		/// <summary>
		/// This is the submenu entry placed in the parent. It has no click handler of its own.
		/// </summary>
		private ToolStripMenuItem menuItemCheckDownloadUpdates   = new ToolStripMenuItem();
		/// <summary>
		/// This is the single child of the submenu, and it carries the download action.
		/// </summary>
		private ToolStripMenuItem menuItemCheckDownloadUpdates_DLTool = new ToolStripMenuItem();

		#endregion

		#region メソッド public・private・protected -

		/// <summary>
		/// DAPContextMenuExtensionUpdateDownLoad クラスの新しいインスタンスを初期化する。
		/// </summary>
		private DAPContextMenuExtensionUpdateDownLoad(DAPController mainController, ToolStripMenuItem parentMenuItem) : base(mainController)
		{
			// Both items are configured before the submenu is added, so it appears complete.
			this.InitContextMenu();
			
			// Only the submenu entry is added to the parent. The child item becomes reachable
			// through it.
			parentMenuItem.DropDownItems.Add(this.menuItemCheckDownloadUpdates);
		}

		/// <summary>
		/// インスタンス作成
		/// </summary>
		public static DAPContextMenuExtensionUpdateDownLoad Create(DAPController mainController, ToolStripMenuItem parentMenuItem)
		{
			return new DAPContextMenuExtensionUpdateDownLoad(mainController, parentMenuItem);
		}

		#endregion

		#region メソッド private -
		
		private void menuItemDownloadDLTool_Click(object sender, EventArgs e)
		{
			// The work is handed to whatever the controller has registered for the extension tool
			// download.
			this.mainController.EventDownLoadExtensionDLTool.Request();
		}

		private void menuItemDownloadUpdates_Click(object sender, EventArgs e)
		{
			this.mainController.EventContextMenuDownloadUpdates.Request();
		}

		private void InitContextMenu()
		{
			// Tag links the item back to this instance for code that holds only the item.
			this.menuItemCheckDownloadUpdates.Tag = this;
			// The child array given here makes the download-tool item the one entry in this
			// submenu.
			this.SetSubMenuItemInfo(this.menuItemCheckDownloadUpdates, "menuItemCheckDownloadUpdates", Resources.LOCAL1690, new[] { this.menuItemCheckDownloadUpdates_DLTool });
			// The child gets its label and click handler here, after it has been passed to the
			// submenu setup.
			this.SetMenuItemInfo(this.menuItemCheckDownloadUpdates_DLTool, "menuItemCheckDownloadUpdates_DLTool", Resources.LOCAL1691, null, null, this.menuItemDownloadDLTool_Click);
		}

		#endregion
	}
}
